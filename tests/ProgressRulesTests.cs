/*
 * Checks Progress's number and date rules and where its write methods put text. Typed sets up a
 * document with text and a selection, so each write test starts from a known insertion state.
 */
using System.Reflection;
using Microsoft.Office.Interop.Word;
using Xunit;

namespace FileWrapper.Tests
{
    public class ProgressRulesTests
    {
        [Theory]
        [InlineData("特願2020-123", "2020000123")]
        [InlineData("特願平10-5", "1998000005")]
        [InlineData("2020-123456", "2020123456")]
        [InlineData(" ２０２０１２３４５６ ", "2020123456")]
        public void AcceptedNumberFormsBecomeTenDigits(string typed, string number)
        {
            Progress progress = new Progress(AddIn.Open());
            // The normaliser is private, so reflection reaches it by its name.
            MethodInfo normalise = typeof(Progress).GetMethod("出願番号取得", BindingFlags.NonPublic | BindingFlags.Instance);
            // 特願2020-123 pads the serial to six digits, giving 2020000123. 特願平10-5 maps Heisei 10
            // to 1998. Full-width digits and surrounding spaces are accepted.
            Assert.Equal(number, normalise.Invoke(progress, new object[] { typed }));
        }

        [Fact]
        public void AnyOtherNumberIsRejectedAndNothingWritten()
        {
            Progress progress = new Progress(AddIn.Open());
            // A seven-digit serial fails validation, shows one message and writes nothing.
            Assert.Equal(new[] { "出願番号が正しく入力されていません。" }, Dialogs.Close(() => progress.WriteFamilyList("特願2020-1234567")));
            Assert.Equal(new[] { "出願番号が正しく入力されていません。" }, Dialogs.Close(() => progress.WriteBlList("abc")));
            Assert.Equal("", Globals.ThisAddIn.Application.ActiveDocument.Content.Text);
        }

        [Fact]
        public void EraNumbersAndDatesConvert()
        {
            Progress progress = new Progress(AddIn.Open());
            // A nine-digit number starts with an era code and a two-digit year: 4 and 09 give
            // 1997, and 5 and 03 give 2021. Ten digits pass through unchanged.
            Assert.Equal("1997012345", progress.元号2AdNumber("409012345"));
            Assert.Equal("2021000123", progress.元号2AdNumber("503000123"));
            Assert.Equal("2020123456", progress.元号2AdNumber("2020123456"));
            // The era switches between 30 April and 1 May 2019.
            Assert.Equal("平成３１年０４月３０日", Progress.Get和暦("20190430"));
            Assert.Equal("令和０１年０５月０１日", Progress.Get和暦("20190501"));
            Assert.Equal("２０２０年０４月０１日", Progress.Get西暦("20200401"));
            Assert.Equal("", Progress.Get和暦(""));
            Assert.Equal("", Progress.Get西暦("2020/04/01"));
        }

        private static Document Typed(string text, int start, int end, bool overtype)
        {
            Document document = AddIn.Open();
            // Overtype is off while typing so the text is inserted, and only then set to the value
            // the test needs.
            document.Application.Options.Overtype = false;
            document.Selection.TypeText(text);
            document.Selection.Start = start;
            document.Selection.End = end;
            document.Application.Options.Overtype = overtype;
            return document;
        }

        [Fact]
        public void WriteTextInsertsAtTheInsertionPointAndPutsOvertypeBack()
        {
            Document document = Typed("ABCD", 1, 1, true);
            Progress progress = new Progress(document);
            progress.WriteText("xy", "link");
            progress.WriteParagraph();
            // Even with Overtype on, xy goes in after A rather than over B, the paragraph mark
            // splits the line, and Overtype is left on afterwards.
            Assert.Equal("Axy\rBCD", document.Content.Text);
            Assert.Equal("xy", Assert.Single(document.Hyperlinks).Range.Text);
            Assert.True(document.Application.Options.Overtype);
        }

        [Fact]
        public void WriteTextOnASelectionTypesInFrontOfIt()
        {
            Document document = Typed("ABCD", 1, 3, false);
            document.Application.Options.ReplaceSelection = true;
            Progress progress = new Progress(document);
            progress.WriteLine("xy", "link");
            // With BC selected and ReplaceSelection on, the text lands in front of the selection,
            // so BCD survives.
            Assert.Equal("Axy\rBCD", document.Content.Text);
            Assert.Equal("link", Assert.Single(document.Hyperlinks).Address);

            document = Typed("ABCD", 1, 3, false);
            new Progress(document).WriteParagraph();
            Assert.Equal("A\rBCD", document.Content.Text);
        }
    }
}
