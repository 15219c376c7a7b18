/*
 * Checks the SMS gateway without real traffic. In testing mode a send reports OK with a test id
 * and raises SmsSent with the same result object. The static phone formatter drops plus or
 * double-zero prefixes and separators, and it prepends the given country code only when the number
 * has none.
 */
using Brividor.SmsProviderGateway;
using Xunit;
using ClickATellGateway = Brividor.ClickATellProviderGateway.ClickATellProviderGateway;
using ClickATellOptions = Brividor.ClickATellProviderGateway.Options;

namespace Brividor.Tests
{
    public class ClickATellProviderGatewayTests
    {
        [Fact]
        public void SendingInTestingModeReportsOkAndRaisesSmsSent()
        {
            ClickATellGateway gateway = new ClickATellGateway();
            gateway.Testing = true;
            ((ClickATellOptions)gateway.Options).UseNewApiUrl = false;
            SmsRequestResult sent = null;
            // The handler keeps the raised result, so Assert.Same can prove the event received the
            // very object SendSms returned.
            gateway.SmsSent += r => sent = r;

            SmsRequestResult result = gateway.SendSms("Promemoria appuntamento", "+39 333 1234567");

            Assert.Equal(SmsRequestStatus.OK, result.status);
            Assert.StartsWith("test id: ", result.msgID);
            Assert.Same(result, sent);
        }

        [Fact]
        public void PhoneNumberFormattingStripsPrefixesAndSeparators()
        {
            // The 0039 prefix, the space and the slash are removed; the given code 44 is not used,
            // because the number already has one.
            Assert.Equal("393331234567", ClickATellGateway.FormatPhoneNumberForSending("0039 333/1234567", "44"));
            Assert.Equal("393331234567", ClickATellGateway.FormatPhoneNumberForSending("+39 333 1234567", "44"));
            // A number with no international prefix gets the given code 44 in front of it.
            Assert.Equal("443331234567", ClickATellGateway.FormatPhoneNumberForSending("333 1234567", "44"));
        }
    }
}
