/*
 * Holds the settings for electronic invoice export in one serializable, cloneable object. The
 * constructor fills in defaults, callers read and change the properties, and Clone gives a shallow
 * copy.
 */
using System;

using Brividor.VelriTra.Mail;

namespace Brividor.Billing.BillingControlLibrary
{
	[Serializable()]
	public class FatturaElettronicaOptions: ICloneable
	{
		/// <summary>
		/// Holds the text of the UseStampLine property's name.
		/// </summary>
		internal static readonly string LabelTextFirst = "UseStampLine";
		internal static readonly string LabelTextSecond = "IncludePaymentMethod";

		/// <summary>
		/// Only the properties set here get defaults. The rest start as null, false or 0: for
		/// example PaeseTrasmittente is null and EsigibilitaIVA is 0.
		/// </summary>
		public FatturaElettronicaOptions()
		{
			this.Divisa = "EUR";
			this.UseClientPEC = true;
			this.AutoProgressivoInvio = true;
			// Read once, when the object is built, from the current user's desktop path.
			this.ExportFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			// Starts as an empty string, not null.
			this.Causale = "";
			this.RitenutaCausalePagamento = "A";
			this.RitenutaTipoRitenuta = "RT01";
			this.CodiceFattura = "TD01";
		}

		public bool WarningShown
		{
			get;
			set;
		}

		public string PaeseTrasmittente
		{
			get;
			set;
		}

		public string CodiceTrasmittente
		{
			get;
			set;
		}

		public string ProgressivoInvio
		{
			get;
			set;
		}

		public bool AutoProgressivoInvio
		{
			get;
			set;
		}

		public string FormatoTrasmissione
		{
			get;
			set;
		}

		public string CodiceDestinatario
		{
			get;
			set;
		}

		public string PecDestinatario
		{
			get;
			set;
		}

		public string PartitaIVAPaese
		{
			get;
			set;
		}

		public string PartitaIVA
		{
			get;
			set;
		}

		public string Denominazione
		{
			get;
			set;
		}

		public string RegimeFiscale
		{
			get;
			set;
		}

		public string Indirizzo
		{
			get;
			set;
		}

		public string CAP
		{
			get;
			set;
		}

		public string Provincia
		{
			get;
			set;
		}

		public string Comune
		{
			get;
			set;
		}

		public string Nazione
		{
			get;
			set;
		}

		public string Causale
		{
			get;
			set;
		}

		public int EsigibilitaIVA
		{
			get;
			set;
		}

		public string Divisa
		{
			get;
			set;
		}

		public string RitenutaCausalePagamento
		{
			get;
			set;
		}

		public string RitenutaTipoRitenuta
		{
			get;
			set;
		}

		public string ExportFolder
		{
			get;
			set;
		}

		public bool CreateSubFolder
		{
			get;
			set;
		}

		public bool OpenFolderAfterExporting
		{
			get;
			set;
		}

		public bool UseClientPEC
		{
			get;
			set;
		}

		public bool AutoElectronicBillOnPrint
		{
			get;
			set;
		}

		public bool IncludePaymentMethod
		{
			get;
			set;
		}

		public bool UseStampLine
		{
			get;
			set;
		}

		/// <summary>
		/// MemberwiseClone copies fields one level deep. The clone shares the same EmailSettings
		/// instance, so changing that object through either copy changes both.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}

		public int NaturaEsenzione { get; set; }

		public int NaturaEsenzioneBollo { get; set; }

		public bool UseExtendedFileName { get; set; }

		public string RiferimentoNormativo { get; set; }

		/// <summary>
		/// Only code in the same assembly can change this and the other internal-setter properties
		/// below. Outside callers see the constructor default or whatever that code assigned.
		/// </summary>
		public string CodiceFattura { get; internal set; }

		public bool SendViaEmail { get; internal set; }

		public EmailSettings EmailSettings { get; set; }

		public string EmailRecipient { get; internal set; }

		public bool ExportDailyAtShutdown { get; internal set; }

		public string PrestatoreCodiceFiscale { get; internal set; }

		public bool VirtualStamp { get; internal set; }
	}
}
