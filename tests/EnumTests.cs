namespace WelraVan.Tests
{
    using Xunit;

    public class EnumTests
    {
        [Fact]
        public void OptionEnumsKeepTheNumbersTheComponentSees()
        {
            Assert.Equal(new[] { 0, 1, 2 }, new[] { (int) EncodeFolding.efCrLf, (int) EncodeFolding.efLf, (int) EncodeFolding.efNoFolding });
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, new[] { (int) EncDecFormat.edfBase64, (int) EncDecFormat.edfHex, (int) EncDecFormat.edfHexAscii, (int) EncDecFormat.edfHexAddr, (int) EncDecFormat.edfHexAsciiAddr, (int) EncDecFormat.edfHexRaw });
            Assert.Equal(3, (int) EShowHelpCommands.HELP_INDEX);
            Assert.Equal(3, (int) EShowHelpCommands.HELP_CONTENTS);
            Assert.Equal(5, (int) EShowHelpCommands.HELP_SETINDEX);
            Assert.Equal(5, (int) EShowHelpCommands.HELP_SETCONTENTS);
            Assert.Equal(3, (int) EShowHelpWindowPos.SW_MAXIMIZE);
            Assert.Equal(3, (int) EShowHelpWindowPos.SW_SHOWMAXIMIZED);
        }
    }
}
