// Stand-in for LibHotKeys, a wrapper over Windows' global hotkeys that no registry serves.
// It holds only what EasyShot calls. Instead of a global hotkey it is an Application message
// filter, so a shortcut fires while a window of the program has focus.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LibHotKeys
{
    /// <summary>
    /// Defines the <see cref="KeyModifiers" />, with the values of the matching <see cref="Keys"/> modifiers.
    /// </summary>
    public enum KeyModifiers
    {
        None = Keys.None,
        Alt = Keys.Alt,
        Control = Keys.Control,
        Shift = Keys.Shift
    }

    /// <summary>
    /// Defines the <see cref="HotKey" />, a registered entry handed to its callback.
    /// </summary>
    public class HotKey
    {
        /// <summary>
        /// Gets or sets the Modifiers
        /// </summary>
        public Keys Modifiers { get; set; }

        /// <summary>
        /// Gets or sets the Key
        /// </summary>
        public Keys Key { get; set; }

        /// <summary>
        /// Gets or sets the callback called when the keys are pressed
        /// </summary>
        public Action<HotKey> OnPressed { get; set; }
    }

    /// <summary>
    /// Defines the <see cref="HotKeyController" />, one per process.
    /// </summary>
    public class HotKeyController : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        private static HotKeyController instance;

        private readonly Dictionary<string, HotKey> hotKeys = new Dictionary<string, HotKey>();

        /// <summary>
        /// Gets the Instance, which filters the application's messages from its creation on
        /// </summary>
        public static HotKeyController Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new HotKeyController();
                    Application.AddMessageFilter(instance);
                }
                return instance;
            }
        }

        /// <summary>
        /// Registers the keys for a purpose; throws when the purpose is registered already.
        /// </summary>
        public void RegisterHotKey(string purpose, KeyModifiers modifiers, Keys key, Action<HotKey> onPressed)
        {
            if (hotKeys.ContainsKey(purpose)) throw new InvalidOperationException("Hot key already registered: " + purpose);
            hotKeys[purpose] = new HotKey { Modifiers = (Keys)modifiers, Key = key, OnPressed = onPressed };
        }

        /// <summary>
        /// Gives a registered purpose new keys and callback; throws KeyNotFoundException for one that isn't.
        /// </summary>
        public void ReplaceHotKey(string purpose, Keys modifiers, Keys key, Action<HotKey> onPressed)
        {
            if (!hotKeys.ContainsKey(purpose)) throw new KeyNotFoundException("Hot key not registered: " + purpose);
            hotKeys[purpose] = new HotKey { Modifiers = modifiers, Key = key, OnPressed = onPressed };
        }

        /// <summary>
        /// Removes a purpose; one that isn't registered is left alone.
        /// </summary>
        public void UnRegisterHotKey(string purpose)
        {
            hotKeys.Remove(purpose);
        }

        /// <summary>
        /// Calls the entry whose modifiers and key are pressed, and swallows that key.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) return false;
            Keys pressed = ((Keys)(int)(long)m.WParam & Keys.KeyCode) | Control.ModifierKeys;
            foreach (HotKey hotKey in hotKeys.Values)
            {
                if (hotKey.Key != Keys.None && (hotKey.Modifiers | hotKey.Key) == pressed)
                {
                    hotKey.OnPressed(hotKey);
                    return true;
                }
            }
            return false;
        }
    }
}
