/*
 * Keeps two user-scoped strings, each empty by default, that ApplicationSettingsBase stores per
 * user and reloads on the next run.
 */
using System.Configuration;

namespace Ber.Properties
{
    /// <summary>A felhasználó beállításai, futások között megőrizve</summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so reads and writes through Default are
        /// thread-safe; values persist only after Save is called.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string UtolsoEUtalasUtvonal
        {
            get => (string)this[nameof(UtolsoEUtalasUtvonal)];
            set => this[nameof(UtolsoEUtalasUtvonal)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string UtolsoHasznaltEBankGomb
        {
            get => (string)this[nameof(UtolsoHasznaltEBankGomb)];
            set => this[nameof(UtolsoHasznaltEBankGomb)] = value;
        }
    }
}
