/*
 * Checks that Inpadoc turns dotted numbers with a kind letter into Japanese application,
 * publication and registration numbers in full-width digits. Any other input is returned
 * unchanged.
 */
using Xunit;

namespace FileWrapper.Tests
{
    public class InpadocTests
    {
        [Fact]
        public void ConvertsApplicationPublicationAndRegistrationNumbers()
        {
            using (Inpadoc inpadoc = new Inpadoc())
            {
                inpadoc.m_applicationNumber = "JP.2020123456.A";
                inpadoc.m_publicationNumber = "JP.2022012345.A";
                inpadoc.m_registrationNumber = "JP.7123456.B2";
                // JP.2020123456.A becomes the year, a full-width dash and the six-digit serial.
                // The publication form adds 号, and the B2 registration keeps its seven digits.
                Assert.Equal("特願２０２０－１２３４５６", inpadoc.m_jpApplicationNumber);
                Assert.Equal("特開２０２２－０１２３４５号", inpadoc.m_jpPublicationNumber);
                Assert.Equal("特許第７１２３４５６号", inpadoc.m_jpRegistrationNumber);
            }
        }

        [Theory]
        [InlineData("JP.2020123456.Z")]
        [InlineData("JP2020123456A")]
        [InlineData("")]
        public void AnythingElseComesBackAsItWas(string number)
        {
            using (Inpadoc inpadoc = new Inpadoc())
            {
                // A wrong kind letter, missing dots and an empty string all come back exactly as
                // set.
                inpadoc.m_applicationNumber = number;
                inpadoc.m_publicationNumber = number;
                inpadoc.m_registrationNumber = number;
                Assert.Equal(number, inpadoc.m_jpApplicationNumber);
                Assert.Equal(number, inpadoc.m_jpPublicationNumber);
                Assert.Equal(number, inpadoc.m_jpRegistrationNumber);
            }
        }
    }
}
