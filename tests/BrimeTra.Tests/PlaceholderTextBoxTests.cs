using Xunit;

namespace BrimeTra.Tests
{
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
