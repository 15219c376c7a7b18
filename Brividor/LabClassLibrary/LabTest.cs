/*
 * Describes a catalogue lab test with its codes, default private price and VAT, days needed, an
 * optional blood-sample test and an optional material with a per-test quantity. Null-safe
 * properties turn the optional references into codes and IDs, using "-" and 0 for missing ones,
 * and ListViewItemForeColour picks a display colour from the blood-sample and hidden flags. Static
 * sentinels stand for no blood sample and no material.
 */
using System;
using Brividor.CommonElleliaHelpers;
using System.Drawing;
using AssemblyMetadata;

namespace Brividor.LabClassLibrary
{
	[Serializable]
	public class LabTest: ICloneable
	{
		[Serializable]
		public enum LabTestField
		{
			ID,
			NumericCode,
			Code,
			Description,
			DefaultPrivatePrice,
			DefaultPrivateVAT,
			DaysRequired,
			RegionalCode,
			OfficialDescription,
			Materials,
			BloodSample,
			Notes,
			Hidden
		};

		public LabTest()
		{
			// Notes starts empty rather than null; the other strings stay null.
			this.Notes = "";
		}

		public int ID { get; set; }
		public int NumericCode { get; set; }
		public string Code { get; set; }
		public string Description { get; set; }
		public float DefaultPrivatePrice { get; set; }
		public byte DefaultPrivateVAT { get; set; }
		public int DaysRequired { get; set; }
		public string RegionaleCode { get; set; }
		public string OfficialDescription { get; set; }
		public string Notes { get; set; }
		public LabTest BloodSample { get; set; }
		public bool IsBloodSample { get; set; }
		public bool Hidden { get; set; }
		public LabMaterial LabMaterial { get; set; }
		public int LabMaterialQuantity { get; set; }

		public string DefaultPrivatePriceString
		{
			get { return this.DefaultPrivatePrice.ToString(Statics.CurrentNumberFormat); }
		}

		public string DefaultPrivateVATString
		{
			get { return this.DefaultPrivateVAT.ToString(Statics.ByteFormat); }
		}

		public string LabMaterialCode
		{
			get
			{
				// A missing material shows as "-", while the NoLabMaterial sentinel shows its own
				// Code "*".
				if (this.LabMaterial != null)
				{
					return this.LabMaterial.Code;
				}
				else
				{
					return "-";
				}
			}
		}

		public string BloodSampleCode
		{
			get
			{
				if (this.BloodSample != null)
				{
					return this.BloodSample.Code;
				}
				else
				{
					return "-";
				}
			}
		}

		public int BloodSampleID
		{
			get
			{
				if (this.BloodSample != null)
				{
					return this.BloodSample.ID;
				}
				else
				{
					return 0;
				}
			}
		}

		public int LabMaterialID
		{
			get
			{
				if (this.LabMaterial != null)
				{
					return this.LabMaterial.ID;
				}
				else
				{
					return 0;
				}
			}
		}

		static LabTest()
		{
			// Both sentinels use Code "*" and ID 0 to mark absence; NoBloodSample is flagged as a
			// blood sample so it displays like one.
			NoBloodSample = new LabTest() {
				Description = LocalizedStrings.NessunPrelievo,
				Code = "*",
				IsBloodSample = true,
				ID = 0,
			};

			NoLabMaterial = new LabMaterial() {
				Description = LocalizedStrings.NessunMateriale,
				Code = "*",
				NumericCode = 0,
			};
		}

		public override string ToString()
		{
			return String.Format("{0} - {1}", this.Code, this.Description);
		}

		public static LabTest NoBloodSample { get; private set; }
		public static LabMaterial NoLabMaterial { get; private set; }

		public Color ListViewItemForeColour
		{
			get
			{
				// Four cases: normal test black, hidden test light grey, blood sample dark red,
				// hidden blood sample light coral.
				if (!this.IsBloodSample)
				{
					if (!this.Hidden)
					{
						return Color.Black;
					}
					else // test is hidden
					{
						return Color.LightGray;
					}
				}
				else // It's a blood sample
				{
					if (!this.Hidden)
					{
						return Color.DarkRed;
					}
					else // blood sample is hidden
					{
						return Color.LightCoral;
					}
				}
			}
		}

		public object Clone()
		{
			// Shallow copy: the clone shares the BloodSample and LabMaterial objects with the
			// original.
			return MemberwiseClone();
		}
	}
}
