/*
 * Reads and writes DWORD values under a named subkey of the application's per-user registry key. A
 * writer creates the subkey, while a reader only opens it. A missing subkey gives a null key, and
 * every read then reports nothing found.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DenkiValtarexTimeChart
{
    /// <summary>
    /// Settings kept as DWORD values under Application.UserAppDataRegistry \ name. A key that is
    /// missing when read holds nothing.
    /// </summary>
    class LastData : IDisposable
    {
        private readonly RegistryKey key;

        // コンストラクタ
        internal LastData(string name, bool write)
        {
            key = write ? Application.UserAppDataRegistry.CreateSubKey(name) : Application.UserAppDataRegistry.OpenSubKey(name);
        }

        internal bool GetWindowRectangle(out Rectangle rect)
        {
            rect = Rectangle.Empty;
            // All four values must exist; the first missing one stops the chain and leaves the
            // rectangle empty.
            if (!GetUInt("Left", out var left) || !GetUInt("Top", out var top) || !GetUInt("Width", out var width) || !GetUInt("Height", out var height))
            {
                return false;
            }
            rect = new Rectangle((int)left, (int)top, (int)width, (int)height);
            return true;
        }

        internal void SetWindowRectangle(Rectangle rect)
        {
            SetDWord("Left", rect.Left);
            SetDWord("Top", rect.Top);
            SetDWord("Width", rect.Width);
            SetDWord("Height", rect.Height);
        }

        internal bool GetUInt(string name, out uint value)
        {
            var stored = key?.GetValue(name);
            // Values are stored as signed DWORDs. The unchecked cast turns -8 into 4294967288, and
            // GetWindowRectangle casts it back to -8, so negative window positions survive.
            value = stored is int dword ? (uint)dword : 0;
            return stored is int;
        }

        internal void SetDWord(string name, int value)
        {
            // Needs an instance opened with write true; otherwise key is null.
            key.SetValue(name, value, RegistryValueKind.DWord);
        }

        public void Dispose()
        {
            key?.Dispose();
        }
    }
}
