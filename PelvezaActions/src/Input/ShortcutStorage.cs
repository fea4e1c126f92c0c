/*
 * Maps each command to its keyboard shortcut in one static dictionary, shared by every
 * InputManager instance and by the command shortcut lookups.
 */
namespace Vrf.Actions.Input
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Input;
    using Vrf.Actions;

    internal static class ShortcutStorage
    {
        public static void RegisterCommand(KeyboardShortcut keyboardShortcut)
        {
            if (keyboardShortcut == null)
            {
                throw new ArgumentNullException("keyboardShortcut");
            }
            // Dictionary.Add throws for a command that is already registered, so each command
            // holds at most one shortcut per process.
            _shortcuts.Add(keyboardShortcut.Command, keyboardShortcut);
        }

        public static KeyboardShortcut GetShortcut(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            KeyboardShortcut result;
            if (_shortcuts.TryGetValue(command, out result))
            {
                return result;
            }
            return null;
        }

        private static readonly IDictionary<ICommand, KeyboardShortcut> _shortcuts = new Dictionary<ICommand, KeyboardShortcut>();
    }
}
