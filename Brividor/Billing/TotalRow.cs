/*
 * Describes one row of a totals table: a named operation over the values of up to two other rows,
 * referenced by index, or a custom value. PerformSimpleOperation computes a result from operand
 * values that the caller supplies. Rows serialize themselves by named entries. The deserialization
 * constructor tolerates a missing DontPrint entry and an operation stored either as an int or as
 * another enum type. GetOperationStringForCulture returns localized labels only for an Italian UI
 * culture.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Threading;

namespace Brividor.Billing
{
	#region OperationTypeEnum
	[Serializable]
	public enum Operation
	{
		None,
		Addiction,
		Subtraction,
		Division,
		Multiplication,
		Power,
		Percent,
		ShowTotalVAT,
		ShowTotalAmount,
		ShowTotalAmountPlusVat,
		Discount,
		Stamp,	// Bollo
		FixedValue,
		AddIfNotZero,
	}
	#endregion

	[Serializable]
	public partial class TotalRow : ICloneable, ISerializable
	{
		protected int index;
		protected string name="";

		protected int firstOperandRowIndex;
		/// <summary>
		/// -1 marks an unused second operand, while the first operand defaults to row 0.
		/// </summary>
		protected int secondOperandRowIndex=-1;
		protected double customValue=0;
		protected Operation operationToPerform;

		public TotalRow()
		{
		}

		public TotalRow(int index)
		{
			this.index=index;
		}

		public TotalRow(int index, string name, Operation operation) : this(index, name, operation, 0)
		{
		}
		public TotalRow(int index, string name, Operation operation, double customValue)
		{
			this.index=index;
			this.name=name;
			this.operationToPerform=operation;
			this.customValue=customValue;

			// Only None clears both operand indexes to -1. Every other operation keeps first at 0
			// and second at -1 until they are set.
			switch (operation)
			{
				case Operation.None:
					this.firstOperandRowIndex=-1;
					this.secondOperandRowIndex=-1;
					break;
			}
		}

		protected TotalRow(SerializationInfo info, StreamingContext context)
		{
			Index=info.GetInt32("Index");
			Name=info.GetString("Name");
			// Read as a single and rounded to two decimals, so 12.3456 becomes 12.35.
			this.customValue=Math.Round(info.GetSingle("CustomValue"), 2);
			this.firstOperandRowIndex=info.GetInt32("FirstOperandRowIndex");
			this.secondOperandRowIndex=info.GetInt32("SecondOperandRowIndex");
			// A missing DontPrint entry leaves it false instead of failing the whole row.
			try
			{
				DontPrint=info.GetBoolean("DontPrint");
			}
			catch
			{
			}
			try
			{
				// If reading an int fails, the value is read as ArithmeticOperation and cast
				// through int, so the row gets the Operation with the same number. If both reads
				// fail, the operation stays None.
				this.operationToPerform=(Operation)info.GetInt32("OperationToPerform");
			}
			catch
			{
				try
				{
					object data;

					data = info.GetValue("OperationToPerform", typeof(ArithmeticOperation));

					int tmp = (int)data;
					this.operationToPerform = (Operation)tmp;
				}
				catch
				{
				}
			}
		}

		public int Index
		{
			get { return index; }
			set { index = value; }
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public double CustomValue
		{
			get
			{
				return customValue;
			}
			set
			{
				customValue = value;
			}
		}

		public int FirstOperandRowIndex
		{
			get
			{
				return firstOperandRowIndex;
			}
			set
			{
				firstOperandRowIndex = value;
			}
		}

		public int SecondOperandRowIndex
		{
			get
			{
				return secondOperandRowIndex;
			}
			set
			{
				secondOperandRowIndex = value;
			}
		}

		public Operation OperationToPerform
		{
			get
			{
				return operationToPerform;
			}
			set
			{
				operationToPerform = value;
			}
		}

		public bool DontPrint
		{
			get;
			set;
		}

		public double PerformSimpleOperation(double firstOperand, double secondOperand)
		{
			// Operations without a case return 0: the three show-total kinds, FixedValue and
			// AddIfNotZero. None, Discount and Stamp ignore the operands and return CustomValue.
			double result = 0;
			switch (this.operationToPerform)
			{
				case Operation.None:
				case Operation.Discount:
				case Operation.Stamp:
					result = this.customValue;
					break;
				case Operation.Addiction:
					result = firstOperand + secondOperand;
					break;
				case Operation.Division:
					// This is double division, so a zero second operand gives infinity or NaN
					// rather than an exception.
					result = firstOperand / secondOperand;
					break;
				case Operation.Multiplication:
					result = firstOperand * secondOperand;
					break;
				case Operation.Subtraction:
					result = firstOperand - secondOperand;
					break;
				case Operation.Power:
					result = (double)Math.Pow(firstOperand, secondOperand);
					break;
				case Operation.Percent:
					// The second operand is a percentage, so 200 and 10 give 20.
					result = firstOperand * (secondOperand / 100);
					break;
			}
			return result;
		}

		public static string GetOperationStringForCulture(Operation operation)
		{
			// Only an Italian UI gets the localized strings. Any other language gets the enum
			// member name, for example "Stamp".
			if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName=="it")
			{
				switch (operation)
				{
					case Operation.None:
						return Operation_None;
					case Operation.Addiction:
						return Operation_Addiction;
					case Operation.Division:
						return Operation_Division;
					case Operation.Multiplication:
						return Operation_Multiplication;
					case Operation.Percent:
						return Operation_Percent;
					case Operation.Power:
						return Operation_Power;
					case Operation.Subtraction:
						return Operation_Subtraction;
					case Operation.ShowTotalAmount:
						return Operation_ShowTotalAmount;
					case Operation.ShowTotalAmountPlusVat:
						return Operation_ShowTotalAmountPlusVat;
					case Operation.ShowTotalVAT:
						return Operation_ShowTotalVAT;
					case Operation.Discount:
						return Operation_Discount;
					case Operation.Stamp:
						return Operation_Stamp;
					// FixedValue and AddIfNotZero fall into this branch.
					default:
						return Operation_ShowTotalInRowNumber;
				}
			}
			return Enum.GetName(typeof(Operation), operation);
		}

		#region ICloneable Members

		public object Clone()
		{
			// All fields are value types or strings, so the copy shares no mutable state with the
			// original.
			return (TotalRow)MemberwiseClone();
		}

		#endregion

		#region ISerializable Members

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Entry names must match the ones the deserialization constructor reads.
			info.AddValue("Index", this.index);
			info.AddValue("Name", this.Name);
			info.AddValue("CustomValue", this.customValue);
			info.AddValue("FirstOperandRowIndex", this.firstOperandRowIndex);
			info.AddValue("SecondOperandRowIndex", this.secondOperandRowIndex);
			info.AddValue("DontPrint", this.DontPrint);
			// A failure while adding the operation is swallowed and the entry is left out. Reading
			// the row back then keeps None.
			try
			{
				info.AddValue("OperationToPerform", operationToPerform);
			}
			catch { }
		}
		#endregion
	}
}
