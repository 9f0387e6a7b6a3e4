using System.Collections.Generic;
using PowerUser.Model.CustomUI.Artefacts.Backstage;
using PowerUser.Model.CustomUI.Controls;

namespace CalreNix.Model.CustomUI.Backstage
{
    /// <summary>
    /// Word's backstage entries: only the backstage root, which holds no entry.
    /// </summary>
    internal class BackstageConstantsWord : BackstageConstants
    {
        protected override void InitializeDicts()
        {
            Dicts.Add(new Dictionary<string, ControlBase>
            {
                { "backstage", InitializeProperties(new BackstageObject { Id = "backstage" }) }
            });
        }
    }
}
