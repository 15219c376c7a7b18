/*
 * Declares three serializable, int-backed enumerations used in billing: payment methods, tax
 * identifier kinds and arithmetic operations. They contain no logic. Each member has an explicit
 * number, so changing a number changes which member a persisted integer maps back to.
 */
using System;


using System.Xml.Serialization;

using System.Data.SqlClient;
using System.Data.SqlTypes;




namespace Brividor.Billing
{
    [Serializable]
    public enum PaymentMethodType
        : int
        {
            /// <summary>
            /// Zero is the default of the enum type, so an uninitialized payment method reads as
            /// NotSpecified.
            /// </summary>
            NotSpecified = 0,

            DebitCardPOS = 1,
            CreditCard = 2,
            BankTransfer = 3,
            Check = 4,
            Money = 5,
            Postcard = 6,

            Maestro = 7,

            Coupon30Days = 8,  // buono valido 30 giorni
            BankTransfer30 = 9,
            BankTransfer60 = 10,
            BankTransfer90 = 11,
            CashOrderEndOfMonth30 = 12,
            CashOrderEndOfMonth30Plus10 = 13,
            CashOrder45 = 14,
            CashOrderEndOfMonth60 = 15,
            CashOrderEndOfMonth60Plus10 = 16,
            CashOrderEndOfMonth90 = 17,
            CashOrderEndOfMonth90Plus10 = 18,

            Paypal = 19,  // cliente/ditta paga con 'PayPal'
            Sumup = 20,

            Ssd = 21,
            Qomodo = 22,
            Pagodil = 23
    }

    [Serializable]
    public enum TaxIDType
        : int
        {
            
            /// <summary>
            /// Being zero, Professional is what an unassigned TaxIDType field holds.
            /// </summary>
            Professional = 0,
            Personal     = 1
    }

    [Serializable]
    public enum ArithmeticOperation
        : int
        {
            /// <summary>
            /// None is zero, the default for an unassigned operation.
            /// </summary>
            None = 0,
            Addiction = 1,
            Subtraction = 2,
            Division = 3,
            Multiplication = 4,
            Power = 5,
            Percent = 6,
            Blank = 7
    }
}
