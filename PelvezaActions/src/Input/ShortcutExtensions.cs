namespace Vrf.Actions.Input
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Input;
    using Vrf.Actions;

    /// <summary>
    /// Provides command's shortcut extensions.
    /// </summary>
    public static class ShortcutExtensions
    {
        /// <summary>
        /// Gets the text of the keyboard shortcut registered for the command.
        /// </summary>
        public static string GetShortcut(this ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            KeyboardShortcut keyboardShortcut = ShortcutStorage.GetShortcut(command);
            // A command without a shortcut yields an empty string rather than null.
            return keyboardShortcut != null ? keyboardShortcut.ToString() : string.Empty;
        }

        /// <summary>
        /// Gets the keys of the keyboard shortcut registered for the command.
        /// </summary>
        public static Keys GetShortcutKeys(this ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            KeyboardShortcut keyboardShortcut = ShortcutStorage.GetShortcut(command);
            // The keys and modifiers of every step are ORed into one value, so the key order of a
            // multi-key sequence is lost.
            return keyboardShortcut != null
                ? keyboardShortcut.Shortcuts.Aggregate(Keys.None, (current, shortcut1) => current | (Keys)shortcut1.Modifiers | (Keys)shortcut1.Key)
                : Keys.None;
        }
    }
}
