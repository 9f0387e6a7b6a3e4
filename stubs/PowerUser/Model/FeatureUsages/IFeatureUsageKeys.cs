// Replacement for the maker's shared Office library: feature-usage keys of the host.
namespace PowerUser.Model.FeatureUsages
{
    public interface IFeatureUsageKeys
    {
        string TabExplorerActivate { get; }
    }
}
