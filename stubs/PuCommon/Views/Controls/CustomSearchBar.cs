// Replacement for the maker's common library: a search box with a bindable text and a search event on Enter.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PuCommon.Views.Controls
{
    public class CustomSearchBar : UserControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(CustomSearchBar),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly RoutedEvent OnSearchEvent = EventManager.RegisterRoutedEvent(
            nameof(OnSearch), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CustomSearchBar));

        public CustomSearchBar()
        {
            var textBox = new TextBox { MinWidth = 300, Margin = new Thickness(8), Padding = new Thickness(2) };
            textBox.SetBinding(TextBox.TextProperty, new Binding(nameof(Text))
            {
                Source = this,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            textBox.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Enter)
                    RaiseEvent(new RoutedEventArgs(OnSearchEvent, this));
            };
            Content = textBox;
        }

        /// <summary>The typed text.</summary>
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>Raised when Enter is pressed in the box.</summary>
        public event RoutedEventHandler OnSearch
        {
            add => AddHandler(OnSearchEvent, value);
            remove => RemoveHandler(OnSearchEvent, value);
        }
    }
}
