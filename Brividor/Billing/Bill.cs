/*
 * Models one billing document: number with optional suffix, date, type, line items, client details
 * and payment data, plus the total rows that feed the printed totals. Client details live in a
 * private BillingClient reached through the Client* properties, while the legacy address, notes
 * and company flag sit on the bill itself. Item sums, VAT-rate breakdowns and discounted-price
 * figures are recomputed from items on every read. FirstTotal and FinalTotal are stored values, so
 * Ritenuta and RemainingToPay depend on them being set first. Payment method ints index two
 * parallel name tables, and the current thread culture picks which table is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.Serialization;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using Metadata;
using BillPrinting;

namespace Brividor.Billing
{
    [Serializable]
    public class Bill : ICloneable, IBillBaseInfo
    {
        /// <summary>
        /// Starts with an empty item list, an empty client, no total rows and unpaid. Everything
        /// else keeps its default: number 0, DateTime.MinValue date, zero totals, null preset name.
        /// </summary>
        public Bill(int doctorIndex)
        {
            DoctorIndex = doctorIndex;
            items = new List<BillItem>();
            client = new BillingClient();
            totalRows=new List<TotalRow>();
            paid = false;
        }

        /// <summary>
        /// The Due* values are plain stored numbers; no member of this class reads them.
        /// </summary>
        public int DueID{get;set;}
        public float DueTotalAmount { get; set; }
        public float DuePaid { get; set; }

        public int DoctorIndex { get; set;}

        /// <summary>
        /// Custom numeric format where the four zeros pad the integer part and the two '#' add up
        /// to two optional decimals, so 12.5 formats as "0012.5". It is a public static
        /// non-readonly field, so a change affects every caller.
        /// </summary>
        public static string NumberFormatString = "0000.##";

        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public int Number
        {
            get
            {
                return number;
            }
            set
            {
                number = value;
            }
        }
        public string Suffix
        {
            get;
            set;
        }
        public DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }
        public int LocationGroupID { get; set; }

        /// <summary>
        /// The getter hands out the live list, so callers who add or remove entries change the bill
        /// directly. Most item-based getters loop without a null check and throw if this is set to
        /// null; AmountVATExempt and AmountVATSubject return 0 instead.
        /// </summary>
        public List<BillItem> Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }
        public bool Paid
        {
            get
            {
                return paid;
            }
            set
            {
                paid = value;
            }
        }
        public int PaymentMethod
        {
            get
            {
                return paymentMethod;
            }
            set
            {
                paymentMethod = value;
            }
        }
        public string PaymentCode
        {
            get
            {
                return paymentCode;
            }
            set
            {
                paymentCode = value;
            }
        }
        public DateTime? PaymentDate
        {
            get
            {
                return paymentDate;
            }
            set
            {
                paymentDate = value;
            }
        }




        //Pagamenti
        public double AdvancedPayment
        {
            get
            {
                return advancedPayment;
            }
            set
            {
                advancedPayment = value;
            }
        }

        /// <summary>
        /// "N1" uses the current culture's group and decimal separators and rounds to one decimal,
        /// e.g. 1234.56 becomes "1,234.6" under an English culture.
        /// </summary>
        public string AdvancedPaymentString
        {
            get
            {
                return advancedPayment.ToString("N1");
            }
        }


        public int AdvancePaymentMethod { get; set; }




        /// <summary>
        /// Returns 0 only when the bill is paid and no advance was recorded; in every other case it
        /// is FinalTotal minus the advance, even when Paid is true. Example: FinalTotal 100 with an
        /// advance of 30 gives 70.
        /// </summary>
        public double RemainingToPay
        {
            get
            {
                if (paid && advancedPayment == 0)
                    return 0;

                return FinalTotal - AdvancedPayment;
            }
        }

        public string RemainingToPayString
        {
            get
            {
                return RemainingToPay.ToString("N1");
            }
        }

        public string PaymentMethodString
        {
            get
            {
                return GetPaymentMethodString(paymentMethod);
            }
        }

        public string AdvancePaymentMethodString
        {
            get
            {
                return GetPaymentMethodString(AdvancePaymentMethod);
            }
        }
        public BillType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        public int IDRef
        {
            get
            {
                return idRef;
            }
            set
            {
                idRef = value;
            }
        }






        /// <summary>
        /// The Client* properties below read and write fields of the private client object, so they
        /// throw if client is null.
        /// </summary>
        public int ClientID
        {
            get
            {
                return client.ID;
            }
            set
            {
                client.ID = value;
            }
        }

        public string ClientSurname
        {
            get
            {
                return client.Surname;
            }
            set
            {
                client.Surname = value;
            }
        }
        public string ClientName
        {
            get
            {
                return client.Name;
            }
            set
            {
                client.Name = value;
            }
        }
        /// <summary>
        /// Surname comes first, joined by one space: surname "S" and name "N" give "S N". A null
        /// part concatenates as empty, leaving a stray space.
        /// </summary>
        public string ClientFullName
        {
            get
            {
                return client.Surname + " " + client.Name;
            }
        }
        public DateTime ClientBirthDate
        {
            get
            {
                return client.BirthDate;
            }
            set
            {
                client.BirthDate = value;
            }
        }
        public string ClientPostalCode
        {
            get
            {
                return client.PostalCode;
            }
            set
            {
                client.PostalCode = value;
            }
        }
        public string ClientCity
        {
            get
            {
                return client.City;
            }
            set
            {
                client.City = value;
            }
        }
        public string ClientProvince
        {
            get
            {
                return client.Province;
            }
            set
            {
                client.Province = value;
            }
        }
        public string ClientAddress
        {
            get
            {
                return client.Address;
            }
            set
            {
                client.Address = value;
            }
        }
        /// <summary>
        /// A non-empty legacy address wins outright; otherwise the address is composed from the
        /// four separate parts.
        /// </summary>
        public string ClientFullAddress
        {
            get
            {
                    if (!String.IsNullOrEmpty(ClientLegacyAddress))
                        return ClientLegacyAddress;
                    return GenericClient.GetFullAddress(ClientAddress, ClientPostalCode, ClientCity, ClientProvince);
                
            }
        }

        public string ClientAddressNoNumber
        {
            get
            {
                return client.AddressNoNumber;
            }
        }
        public string ClientAddressNumber
        {
            get
            {
                return client.AddressNumber;
            }
        }


        /// <summary>
        /// This value is kept on the bill rather than in client, and CopyClient copies it
        /// explicitly.
        /// </summary>
        public string ClientLegacyAddress { get; set; }










        public string ClientNotes
        {
            get
            {
                return clientNotes;
            }
            set
            {
                clientNotes=value;
            }
        }
        public string ClientTaxIDNumber
        {
            get
            {
                return client.TaxIDNumber;
            }
            set
            {
                client.TaxIDNumber=value;
            }
        }
        public string ClientTaxIDNumber2
        {
            get
            {
                return client.TaxIDNumber2;
            }
            set
            {
                client.TaxIDNumber2 = value;
            }
        }
        /// <summary>
        /// Falls back to the second tax number when the first is null or empty. The fallback may
        /// itself be empty, which is why HasAllFields checks this property.
        /// </summary>
        public string ClientTaxIDNumber1Or2
        {
            get
            {
                if (String.IsNullOrEmpty(client.TaxIDNumber))
                    return client.TaxIDNumber2;

                return client.TaxIDNumber;
            }
        }
        public bool ClientIsSociety
        {
            get
            {
                return clientIsSociety;
            }
            set
            {
                clientIsSociety=value;
            }
        }
        [Obsolete]
        public TaxIDType ClientTaxIDType
        {
            get
            {
                return clientTaxIDType;
            }
            set
            {
                clientTaxIDType=value;
            }
        }
        public List<TotalRow> TotalRows
        {
            get
            {
                return totalRows;
            }
            set
            {
                totalRows = value;
            }
        }

        /// <summary>
        /// Counts the rows whose DontPrint flag is false; a null list counts as 0.
        /// </summary>
        public int TotalRowsToPrint
        {
            get
            {
                if (totalRows == null)
                    return 0;
                return totalRows.FindAll(row => !row.DontPrint).Count;
            }
        }
        public string FormatPresetName
        {
            get
            {
                return formatPresetName;
            }
            set
            {
                formatPresetName = value;
            }
        }


        [Obsolete]
        public bool FirstTotalCalculatedByAmount
        {
            get
            {
                return firstTotalCalculatedByAmount;
            }
            set
            {
                firstTotalCalculatedByAmount = value;
            }
        }
        








        /// <summary>
        /// VatSum is derived from this: if AmountPlusVat totals 122 and Amount totals 100, VatSum
        /// is 22.
        /// </summary>
        public double AmountsPlusVatSum
        {
            get
            {
                double sum = 0;
                foreach (BillItem i in items)
                    sum += i.AmountPlusVat;
                return sum;
            }
        }




        public double AmountsSum
        {
            get
            {
                double sum = 0;
                foreach (BillItem i in items)
                    sum += i.Amount;
                return sum;
            }
        }




        public double VatSum
        {
            get
            {
                return AmountsPlusVatSum - AmountsSum;
            }
        }


        

        /// <summary>
        /// The first row in list order that either has the Stamp operation or whose name contains
        /// "BOLLO" in any case supplies the value. A row whose operation is not Stamp has its Name
        /// uppercased, so a null Name there throws.
        /// </summary>
        public double Stamps
        {
            get
            {
                if (totalRows == null)
                    return 0;

                foreach (TotalRow tr in totalRows)
                {
                    if (tr.OperationToPerform == Operation.Stamp)
                        return tr.CustomValue;
                    else
                    if (tr.Name.ToUpper().Contains("BOLLO"))
                        return tr.CustomValue;
                }
                return 0;
            }
        }





        /// <summary>
        /// The first row whose name starts with "Rit" or "-Rit" gives a percentage of FirstTotal.
        /// The match ignores case under the current culture. Example: FirstTotal 1000 and
        /// CustomValue 20 give 200. Returns 0 when no row matches or the list is null.
        /// </summary>
        public double Ritenuta
        {
            get
            {
                if (totalRows == null)
                    return 0;

                double startTotal = FirstTotal;

                foreach (TotalRow tr in totalRows)
                {
                    // This prefix test differs from HasRitenuta, which looks for "RITENUTA"
                    // anywhere in the name.
                    if (tr.Name.StartsWith("Rit", true, Thread.CurrentThread.CurrentCulture) ||
                        tr.Name.StartsWith("-Rit", true, Thread.CurrentThread.CurrentCulture))
                        return startTotal*tr.CustomValue/100;
                }
                return 0;
            }
        }







        /// <summary>
        /// Uses an exact VatPercent == 0 test, so exempt plus subject always equals AmountsSum.
        /// Example: items of 100 at 0% and 50 at 22% give exempt 100 and subject 50.
        /// </summary>
        public double AmountVATExempt
        {
            get
            {
                double a = 0;
                if (items == null)
                    return a;

                foreach (var i in items)
                    if (i.VatPercent == 0)
                        a += i.Amount;

                return a;
            }
        }






        public double AmountVATSubject
        {
            get
            {
                double a = 0;
                if (items == null)
                    return a;

                foreach (var i in items)
                    if (i.VatPercent != 0)
                        a += i.Amount;

                return a;
            }
        }

        /// <summary>
        /// Nothing in this class computes FirstTotal or FinalTotal; both stay 0 until assigned.
        /// </summary>
        public double FirstTotal
        {
            get;
            set;
        }
        public double FinalTotal
        {
            get;
            set;
        }





        private int id;
        private DateTime date;
        private int number;


        private List<BillItem> items;
        //informazioni relative al cliente
        private BillingClient client;
        /// <summary>
        /// These three client facts are stored on the bill, not in client, so a Clone copies them
        /// through MemberwiseClone.
        /// </summary>
        private bool clientIsSociety;
        private TaxIDType clientTaxIDType;
        private string clientNotes;

        //gestione formati stampa fattura pdf
        private string formatPresetName;
        private List<TotalRow> totalRows;
        /// <summary>
        /// The initializer runs only when a bill is constructed. When a serialized bill lacking
        /// this field is deserialized, no constructor runs, so the field stays false.
        /// </summary>
        [OptionalField] private bool firstTotalCalculatedByAmount=true;

        //informazioni pagamenti
        private bool paid;
        private int paymentMethod;
        private string paymentCode;
        private DateTime? paymentDate;

        private double advancedPayment;

        



        //informazioni tipologia del documento
        private BillType type;
        private int idRef;








        /// <summary>
        /// Collects the distinct names of items that carry a discounted price, in first-appearance
        /// order. Comparison is case-sensitive ordinal equality.
        /// </summary>
        public string[] DiscountedPriceNames
        {
            get
            {
                List<string> dp=new List<string>();
                foreach(BillItem i in items)
                {
                    if (i.DiscountedPrice != null)
                        if(dp.Contains(i.DiscountedPriceName)==false)
                            dp.Add(i.DiscountedPriceName);
                }

                return dp.ToArray();
            }
        }

        /// <summary>
        /// Returns null rather than an empty string when there are no names; ["A","B"] becomes "A -
        /// B".
        /// </summary>
        public string DiscountedPriceNamesString
        {
            get
            {
                string[] names = DiscountedPriceNames;

                if (names.Length == 0)
                    return null;
                return String.Join(" - ", names);
            }
        }

        /// <summary>
        /// Unlike the names, these are not deduplicated: each item with a discounted price adds one
        /// entry, even when items share the same object.
        /// </summary>
        public DiscountedPrice[] DiscountedPrices
        {
            get
            {
                List<DiscountedPrice> dps = new List<DiscountedPrice>();
                foreach (BillItem i in items)
                {
                    if (i.DiscountedPrice != null)
                        dps.Add(i.DiscountedPrice);
                }

                return dps.ToArray();
            }
        }




        /// <summary>
        /// Sums per item, so a discounted price referenced by two items adds its Cost twice;
        /// DiscountedPricesVAT below works the same way.
        /// </summary>
        public double DiscountedPricesCost
        {
            get
            {
                double cost=0;
                foreach(BillItem i in items)
                {
                    if (i.DiscountedPrice != null)
                        cost +=i.DiscountedPrice.Cost;
                }

                return cost;
            }
        }

        public double DiscountedPricesVAT
        {
            get
            {
                double sum = 0;
                foreach (BillItem i in items)
                {
                    if (i.DiscountedPrice != null)
                        sum += i.DiscountedPrice.VAT;
                }

                return sum;
            }
        }







         /// <summary>
         /// The English and Italian tables must stay the same length and in the same order. Either
         /// one may be indexed by the same enum value, and a shorter table throws on its last
         /// entries.
         /// </summary>
         public static int PaymentMethodsCount
         {
             get
             {
                 return paymentMethodsString_en.Length;
             }
         }

        /// <summary>
        /// Position i in each table is the display name for PaymentMethodType value i.
        /// </summary>
        static string[] paymentMethodsString_en = { "unset", "Debit card (POS)", "Credit card", "Bank transfer", "Check", "Cash", "Postcard", "Maestro", "Coupon (30 days)", "Bank transfer 30 days", "Bank transfer 60 days", "Bank transfer 90 days", "Cash order 30 days EOM", "Cash order 30 days EOM + 10", "Cash order 45 days", "Cash order 60 days EOM", "Cash order 60 days EOM + 10", "Cash order 90 days EOM", "Cash order 90 days EOM + 10", "PayPal", "SumUp", "SSD", "Qomodo", "Pagodil" };
        static string[] paymentMethodsString_it = { "non imp.", "Bancomat (POS)", "Carta di credito", "Bonifico", "Assegno", "Contanti", "Postepay", "Maestro", "Buono (30 gg)", "Bonifico 30 gg", "Bonifico 60 gg", "Bonifico 90 gg", "Ri.Ba. 30 gg f.m.", "Ri.Ba. 30 gg f.m. + 10", "Ri.Ba. 45 gg", "Ri.Ba. 60 gg f.m.", "Ri.Ba. 60 gg f.m. + 10", "Ri.Ba. 90 gg f.m.", "Ri.Ba. 90 gg f.m. + 10", "PayPal", "SumUp", "SSD", "Qomodo", "Pagodil" };

        public static string GetPaymentMethodString(PaymentMethodType method)
        {
            // The Italian table is used only when the current thread culture is Italian; any other
            // language gets the English names. The enum value is used as an array index.
            if (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName == "it")
                return paymentMethodsString_it[(int)method];

            return paymentMethodsString_en[(int)method];
        }

        /// <summary>
        /// The cast to the enum never fails, but a value outside 0 to length minus 1 throws
        /// IndexOutOfRangeException at the array lookup.
        /// </summary>
        public static string GetPaymentMethodString(int paymentMethod)
        {
            return GetPaymentMethodString((PaymentMethodType)paymentMethod);
        }

        /// <summary>
        /// Copies field by field through the properties, so the target keeps its own BillingClient
        /// and later edits to either bill stay separate. ClientTaxIDType is marked obsolete, so
        /// this line raises a compiler warning.
        /// </summary>
        public static void CopyClient(Bill sourceBill, Bill targetBill)
        {
            targetBill.ClientLegacyAddress = sourceBill.ClientLegacyAddress;
            targetBill.ClientAddress = sourceBill.ClientAddress;
            targetBill.ClientPostalCode = sourceBill.ClientPostalCode;
            targetBill.ClientCity = sourceBill.ClientCity;
            targetBill.ClientProvince = sourceBill.ClientProvince;
            targetBill.ClientBirthDate = sourceBill.ClientBirthDate;
            targetBill.ClientIsSociety = sourceBill.ClientIsSociety;
            targetBill.ClientID = sourceBill.ClientID;
            targetBill.ClientName = sourceBill.ClientName;
            targetBill.ClientNotes = sourceBill.ClientNotes;
            targetBill.ClientSurname = sourceBill.ClientSurname;
            targetBill.ClientTaxIDNumber = sourceBill.ClientTaxIDNumber;
            targetBill.ClientTaxIDNumber2 = sourceBill.ClientTaxIDNumber2;
            targetBill.ClientTaxIDType = sourceBill.ClientTaxIDType;
        }

        public object Clone()
        {
            Bill b = (Bill)MemberwiseClone();
            if (client != null)
                b.client = (BillingClient)client.Clone();
            // Only the lists are new; the TotalRow and BillItem objects inside them are shared with
            // the source, so edits to existing items or total rows show in both
            // bills. Throws if totalRows is null.
            b.totalRows = new List<TotalRow>(totalRows.ToArray());
            // A null item list is allowed and stays null in the copy through MemberwiseClone.
            if (items != null)
                b.items = new List<BillItem>(items);
            return b;
        }

        /// <summary>
        /// Uses the current culture's short date; number 12 with suffix "A" gives "12/A del "
        /// followed by the date.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} del {1}", NumberWithSuffix, Date.ToShortDateString());
        }

        /// <summary>
        /// Distinct rates in first-appearance order, compared with exact double equality, so 22 and
        /// 22.0000001 count as two rates.
        /// </summary>
        public List<double> VATRates
        {
            get
            {
                List<double> rates = new List<double>();
                foreach (BillItem i in items)
                {
                    if (!rates.Contains(i.VatPercent))
                        rates.Add(i.VatPercent);
                }
                return rates;
            }
        }

        /// <summary>
        /// Matches rates exactly, so pass a value taken from VATRates. Example: items of 100 and 40
        /// at 22 give AmountForVATRate(22) = 140.
        /// </summary>
        public double AmountForVATRate(double vatRate)
        {
            double s = 0;
            foreach (BillItem i in items)
            {
                if (i.VatPercent == vatRate)
                    s += i.Amount;
            }
            return s;
        }

        public double VATForRate(double vatRate)
        {
            double s = 0;
            foreach (BillItem i in items)
            {
                if (i.VatPercent == vatRate)
                    s += i.VatAmount;
            }
            return s;
        }

        /// <summary>
        /// An empty item list also counts as exempt. Otherwise any item with VatPercent 0 makes
        /// this true. It throws if Items is null.
        /// </summary>
        public bool HasExemption
        {
            get
            {
               if (Items.Count==0)
               {
               	return true;
               }
                foreach(BillItem i in Items)
                {
                    if (i.VatPercent == 0)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Each of the four known types maps to its BillingStrings entry; any other BillType value
        /// yields null.
        /// </summary>
        public string TypeString
        {
            get
            {
                switch (type)
                {
                    case BillType.Bill:
                        return BillingStrings.BillString;
                    case BillType.Refund:
                        return BillingStrings.RefundString;
                    case BillType.Estimate:
                        return BillingStrings.EstimateString;
                    case BillType.AdvanceReceipt:
                        return BillingStrings.AdvanceReceiptString;
                }
                return null;
            }
        }

        /// <summary>
        /// Looks at row operations and the preset name, not at row names as Stamps does. Throws if
        /// totalRows is null.
        /// </summary>
        public bool HasStamp
        {
            get
            {
                if (totalRows.Find(row => row.OperationToPerform == Operation.Stamp) != null)
                    return true;

                if (FormatPresetName != null)
                    return FormatPresetName.ToUpper().Contains("BOLLO");

                return false;
            }
        }

        /// <summary>
        /// Matches "RITENUTA" anywhere in a row name in any case, then falls back to the preset
        /// name. Throws if totalRows is null or a row Name is null.
        /// </summary>
        public bool HasRitenuta
        {
            get
            {
                if (totalRows.Find(row => row.Name.ToUpper().Contains("RITENUTA")) != null)
                    return true;

                if (FormatPresetName != null)
                    return FormatPresetName.ToUpper().Contains("RITENUTA");

                return false;
            }
        }


        /// <summary>
        /// Number 15 with suffix "B" gives "15/B"; a null or empty suffix gives "15".
        /// NumberFormatString is not applied here.
        /// </summary>
        public string NumberWithSuffix
        {
            get
            {
                if (String.IsNullOrEmpty(Suffix))
                    return number.ToString();
                else
                    return string.Format("{0}/{1}", number, Suffix);
            }
        }

        

        public bool IsPaymentTraced
        {
            get
            {
                // A payment counts as traced only when the method is neither unspecified nor cash.
                return paymentMethod != (int)PaymentMethodType.NotSpecified &&
                paymentMethod != (int)PaymentMethodType.Money;
            }
        }

        /// <summary>
        /// VATRates is already distinct, so reaching a second entry returns true. This amounts to
        /// "more than one rate": [22] gives false, [22, 10] gives true.
        /// </summary>
        public bool HasDifferentVatRates
        {
            get
            {
                double prevRate = -1;
                foreach (double d in VATRates)
                {
                    if (d != prevRate && prevRate != -1)
						return true;
					
					prevRate = d;
                }
                return false;
            }
        }

        /// <summary>
        /// Requires address, city, province, postal code and at least one tax number to be
        /// non-empty. Client name and surname are not checked.
        /// </summary>
        public bool HasAllFields
        {
        	get
        	{
        		if (String.IsNullOrEmpty(ClientAddress))
                    return false;
                if (String.IsNullOrEmpty(ClientCity))
                    return false;
                if (String.IsNullOrEmpty(ClientProvince))
                    return false;
                if (String.IsNullOrEmpty(ClientPostalCode))
                    return false;
                if (String.IsNullOrEmpty(ClientTaxIDNumber1Or2))
                    return false;

                return true;
        	}
        }





        /// <summary>
        /// Orders by the full DateTime, time included, then by number; the suffix is ignored.
        /// Example: two bills on the same date numbered 5 and 3 give 5 - 3 = 2, so 3 sorts first.
        /// The signature fits List.Sort with a Comparison delegate.
        /// </summary>
        public static int DefaultComparer(Bill x, Bill y)
        {
        	int r;

        	r=DateTime.Compare(x.Date, y.Date);

        	if (r==0)
        		r = x.Number - y.Number;
	
			return r;
        }
    };



























}
