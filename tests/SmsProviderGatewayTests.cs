/*
 * Checks the SMS gateway helpers and the Sms status transitions. Phone numbers get an
 * international prefix and keep only digits. Message text is escaped and then URL-encoded. Presets
 * fill their placeholders. An Sms moves through its states as processing starts, succeeds or is
 * reset.
 */
using System.Collections.Generic;
using Brividor.SmsProviderGateway;
using Xunit;

namespace Brividor.Tests
{
    public class SmsProviderGatewayTests
    {
        [Fact]
        public void PhoneNumberGetsInternationalCodeAndDigitsOnly()
        {
            // A leading + or 00 already carries a country code. The default code is used only when
            // neither is present, as in the third case.
            Assert.Equal("44201234", Helpers.FormatPhoneNumberForSending("+44 (20) 1234", "39"));
            Assert.Equal("393331234567", Helpers.FormatPhoneNumberForSending("0039 333 1234567", "31"));
            Assert.Equal("393331234567", Helpers.FormatPhoneNumberForSending("333-1234567", "39"));
        }

        [Fact]
        public void MessageTextIsEscapedThenUrlEncoded()
        {
            // Each special character becomes a backslash plus a hex code: backslash gives 5C, the
            // CR LF pair gives a single 0A, and the quote gives 22. URL encoding then turns each
            // backslash into %5c.
            Assert.Equal("a%5c5Cb%5c0Ac%5c22", Helpers.FormatMessage("a\\b\r\nc\""));
        }

        [Fact]
        public void PresetReplacesEachPlaceholderAndKeepsTemplateWithoutParameters()
        {
            SmsPreset preset = new SmsPreset() { MessageText = "Gentile {NOME} {COGNOME}" };
            Dictionary<string, string> parameters = new Dictionary<string, string>() { { "{NOME}", "Anna" }, { "{COGNOME}", "Rossi" } };

            Assert.Equal("Gentile Anna Rossi", preset.SubstitutePlaceholders(parameters));
            // A null dictionary returns the template unchanged.
            Assert.Equal("Gentile {NOME} {COGNOME}", preset.SubstitutePlaceholders(null));
        }

        [Fact]
        public void SmsMovesFromToBeThroughProcessingToItsDoneState()
        {
            Sms sms = new Sms() { status = SmsStatus.ToBeQueried };
            sms.SetProcessing();
            Assert.Equal(SmsStatus.Querying, sms.status);
            sms.SetSuccess();
            Assert.Equal(SmsStatus.Queried, sms.status);

            sms.status = SmsStatus.ToBeModified;
            sms.SetProcessing();
            sms.SetSuccess();
            Assert.Equal(SmsStatus.Modified, sms.status);
        }

        [Fact]
        public void ResetPutsProcessingBackAndKeepsAttemptCount()
        {
            Sms sms = new Sms() { status = SmsStatus.ToBeSent };
            sms.SetProcessing();
            sms.ResetState();
            Assert.Equal(SmsStatus.ToBeSent, sms.status);
            // ResetState restores the status from before processing, but the attempt counted by
            // SetProcessing remains.
            Assert.Equal(1, sms.TimesAttemptedProcessing);
        }
    }
}
