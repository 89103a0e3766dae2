/*
 * Shared Xamarin.Forms keyboards, each created once from a set of flags, so entry fields reuse
 * them by kind of text.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.Shared
{
    public static class CustomKeyboard
    {
        public static readonly Keyboard VehicleReg = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
        /// <summary>
        /// Only make and model also get spellcheck; VehicleReg and ProvisioningCode capitalize
        /// every character.
        /// </summary>
        public static readonly Keyboard VehicleMakeModel = Keyboard.Create(KeyboardFlags.Spellcheck | KeyboardFlags.Suggestions | KeyboardFlags.CapitalizeWord);
        public static readonly Keyboard ProvisioningCode = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
        public static readonly Keyboard PersonName = Keyboard.Create(KeyboardFlags.CapitalizeWord);
        public static readonly Keyboard Search = Keyboard.Create(KeyboardFlags.Suggestions | KeyboardFlags.CapitalizeNone);
    }
}
