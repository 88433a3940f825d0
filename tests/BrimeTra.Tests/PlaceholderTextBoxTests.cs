using Xunit;

namespace BrimeTra.Tests
{
    [Collection("forms")]
    public class PlaceholderTextBoxTests
    {
        [Fact]
        public void PromptTextIsKeptTrimmed()
        {
            using (var box = new PlaceholderTextBox())
            {
                box.PromptText = "  Password  ";
                Assert.Equal("Password", box.PromptText);
                Assert.Equal("", box.Text);
            }
        }
    }
}
