using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace AlvaRix.Common
{
    /// <summary>
    /// Runs a view-model command when the user changes a selector's (a ComboBox's) selection:
    /// common:SelectionCommand.Command="{Binding SelectPackCommand}", with an optional
    /// common:SelectionCommand.Parameter. The command runs once the selection and its bindings
    /// have been updated.
    /// </summary>
    public static class SelectionCommand
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached(
            "Command", typeof(ICommand), typeof(SelectionCommand), new PropertyMetadata(null, OnCommandChanged));

        public static readonly DependencyProperty ParameterProperty = DependencyProperty.RegisterAttached(
            "Parameter", typeof(object), typeof(SelectionCommand));

        public static ICommand GetCommand(DependencyObject d) { return (ICommand)d.GetValue(CommandProperty); }
        public static void SetCommand(DependencyObject d, ICommand value) { d.SetValue(CommandProperty, value); }
        public static object GetParameter(DependencyObject d) { return d.GetValue(ParameterProperty); }
        public static void SetParameter(DependencyObject d, object value) { d.SetValue(ParameterProperty, value); }

        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var selector = (Selector)d;
            selector.SelectionChanged -= Selector_SelectionChanged;
            if (e.NewValue != null)
                selector.SelectionChanged += Selector_SelectionChanged;
        }

        private static void Selector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selector = (Selector)sender;
            // Only the user's pick on this selector, not a list being replaced or a nested one.
            if (e.OriginalSource != sender || !(selector.IsKeyboardFocusWithin || (selector as ComboBox)?.IsDropDownOpen == true))
                return;
            ICommand command = GetCommand(selector);
            object parameter = GetParameter(selector);
            selector.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (command.CanExecute(parameter))
                    command.Execute(parameter);
            }));
        }
    }
}
