/*
 * Tests CoordinatorText, the shared text lookup whose current language is static and is chosen by
 * a culture display name. A text missing from the chosen language falls back to the English
 * resource. The language test always restores English, because the static setting would otherwise
 * carry over into other tests.
 */
using System.Globalization;
using Xunit;

namespace FenvoBex.Hal.Tests
{
    public class CoordinatorTextTests
    {
        [Fact]
        public void SetLanguage_UsesThatLanguage_AndFallsBackToEnglish()
        {
            // Languages are listed by CultureInfo.DisplayName, so the test builds the expected
            // names the same way and does not hard-code them.
            var languages = CoordinatorText.GetSupportedLanguages();
            var slovak = new CultureInfo("sk").DisplayName;
            Assert.Contains(slovak, languages);
            Assert.Contains(new CultureInfo("en").DisplayName, languages);

            try
            {
                CoordinatorText.SetLanguage(slovak);

                // In the Slovak text resource.
                Assert.Equal("Composite Video", CoordinatorText.GetText(TextId.CameraCapabilities_ListViewGroupCompositeVideo));
                // Not in the Slovak resource: the English text is used.
                Assert.Equal("Invalid port", CoordinatorText.GetText(TextId.CommonErrorMessageInvalidPort));
            }
            finally
            {
                // Restored in finally so a failed assertion cannot leave Slovak active for later
                // tests.
                CoordinatorText.SetLanguage(new CultureInfo("en").DisplayName);
            }
        }

        [Fact]
        public void EveryTextId_HasEnglishText()
        {
            foreach (TextId id in System.Enum.GetValues(typeof(TextId)))
            {
                // GetText returns "<unknown string>" for an id with no text, so every enum value
                // must have an English entry.
                Assert.NotEqual("<unknown string>", CoordinatorText.GetText(id));
            }
        }
    }
}
