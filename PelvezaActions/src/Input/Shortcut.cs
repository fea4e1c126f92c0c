/*
 * Holds a keyboard shortcut as a key plus modifier flags and converts it to and from a WinForms
 * Keys value. Building from Keys splits the Shift, Control and Alt bits into the modifiers and
 * keeps the rest as the key. Format joins the set modifiers and the key name with '+', and Parse
 * reads that text back. Parse can also read several shortcuts separated by spaces.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Vrf.Actions.Input
{
	public struct Shortcut : IEquatable<Shortcut>
	{
		private const char Separator = '+';

		private const Keys ModifierMask = Keys.Shift | Keys.Control | Keys.Alt;

		public static readonly Shortcut None = new Shortcut(Keys.None);

		private readonly VirtualKey _key;
		private readonly KeyboardModifiers _modifiers;

		public static bool operator ==(Shortcut left, Shortcut right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(Shortcut left, Shortcut right)
		{
			return !(left == right);
		}

		public static explicit operator Shortcut(Keys keys)
		{
			return new Shortcut(keys);
		}

		public static explicit operator Keys(Shortcut shortcut)
		{
			// The OR rebuilds the combined Keys value, because the constructor stores the Keys
			// modifier bits unchanged as KeyboardModifiers.
			return (Keys) shortcut.Key | (Keys) shortcut.Modifiers;
		}

		public Shortcut(Keys keys)
			: this()
		{
			// Extract the modifiers

			_modifiers = (KeyboardModifiers)(keys & ModifierMask);

			// Extract the key

			keys &= ~ModifierMask;

			_key = (VirtualKey) keys;
		}

		public Shortcut(Keys keys, KeyboardModifiers keyboardModifiers)
			: this(keys)
		{
			// The OR adds to any modifiers already carried in keys; it does not replace them.
			_modifiers |= keyboardModifiers;
		}

		public Shortcut(VirtualKey key, KeyboardModifiers keyboardModifiers)
			: this()
		{
			_key = key;
			_modifiers = keyboardModifiers;
		}

		public VirtualKey Key
		{
			get { return _key; }
		}

		public KeyboardModifiers Modifiers
		{
			get { return _modifiers; }
		}

		public string Format()
		{
			var result = new System.Text.StringBuilder();

			var modifiers = Modifiers;

			var modifierList = Array.ConvertAll((int[]) (object) Enum.GetValues(typeof (KeyboardModifiers)),
			                                    value => (KeyboardModifiers) value);

			foreach (var modifier in modifierList)
			{
				// A modifier is written only when all of its bits are set.
				if ((modifiers & modifier) == modifier)
				{
					// Remove modifier
					modifiers = modifiers & ~modifier;

					if (result.Length != 0)
					{
						result.Append(Separator);
					}
					result.Append(modifier);
				}
			}

			if (result.Length != 0)
			{
				result.Append(Separator);
			}

			result.Append(Key);

			return result.ToString();
		}

		public static Shortcut[] Parse(string shortcut)
		{
			var shortcuts = new List<Shortcut>();

			int indexOfSpace;
			// Each space ends one shortcut, so "Control+K Control+C" yields two entries. This
			// allows multi-stroke sequences.
			while ((indexOfSpace = shortcut.IndexOf(' ')) != -1)
			{
				var subShortcut = shortcut.Substring(0, indexOfSpace);
				var parsedShortcut = ParseShortcut(subShortcut);
				shortcuts.Add(parsedShortcut);

				shortcut = shortcut.Substring(indexOfSpace + 1);
			}

			// A trailing space leaves an empty remainder, which is skipped instead of parsed.
			if (shortcut.Length != 0)
			{
				shortcuts.Add(ParseShortcut(shortcut));
			}

			return shortcuts.ToArray();
		}

		public override bool Equals(object obj)
		{
			return obj is Shortcut && Equals((Shortcut) obj);
		}

		public bool Equals(Shortcut other)
		{
			return Key == other.Key && Modifiers == other.Modifiers;
		}

		public override int GetHashCode()
		{
			// Hashing the combined Keys value makes equal key and modifier pairs hash alike.
			return ((Keys)this).GetHashCode();
		}

		public override string ToString()
		{
			return Format();
		}

		private static Shortcut ParseShortcut(string s)
		{
			KeyboardModifiers modifiers = 0;
			int indexOfPlus;
			// Every part before the last '+' is a modifier name, and the final part is the key.
			while ((indexOfPlus = s.IndexOf(Separator)) != -1)
			{
				modifiers |= ParseModifiers(s.Substring(0, indexOfPlus));

				s = s.Substring(indexOfPlus + 1);
			}

			var key = ParseKey(s);

			return new Shortcut(key, modifiers);
		}

		private static VirtualKey ParseKey(string s)
		{
			// Enum.Parse throws on a name the enum does not define.
			return (VirtualKey) Enum.Parse(typeof (VirtualKey), s);
		}

		private static KeyboardModifiers ParseModifiers(string s)
		{
			return (KeyboardModifiers) Enum.Parse(typeof (KeyboardModifiers), s);
		}
	}
}
