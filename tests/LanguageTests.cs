/*
 * Checks that the dictionary follows the culture passed in: German texts for de-DE and English for
 * another culture, with the application name filled into texts that use a placeholder.
 */
using AntiSpy.Classes;
using Xunit;

namespace AntiSpy.Tests
{
    public class LanguageTests
    {
        private static void Start(string culture)
        {
            LanguageManager.setLanguage(culture);
            LanguageManager.CreateDictionary();
        }

        [Fact]
        public void GermanForDeDeEnglishForAnyOtherCulture()
        {
            Start("de-DE");
            Assert.Equal("Aus", LanguageManager.getValueFromKey("lang.off"));

            // Rebuilding within the same test shows that the German texts are replaced, not kept.
            Start("fr-FR");
            Assert.Equal("Off", LanguageManager.getValueFromKey("lang.off"));
            string message = LanguageManager.getValueFromKey("lang.createrestorepoint.message");
            Assert.Contains(Codeman.ApplicationName + ".\n", message);
            Assert.DoesNotContain("%ApplicationName%", message);
        }
    }
}
