/*
 * Comparers that locate a transaction or a line in a sorted collection by a key: vertical
 * position, start time or line timestamp. Each returns a negative value when the key lies before
 * the element; for example, key 5 against Y 10 gives -1.
 */
using System;

namespace GuiClr
{
	namespace TextTransact
	{
		internal class LocationSearch : IComparer<Transaction, int>
		{
			public virtual int Compare(Transaction pTransaction, ref int value)
			{
				if (value == pTransaction.Y)
					return 0;
				return value < pTransaction.Y ? -1 : 1;
			}
		}

		internal class TimeSearch : IComparer<Transaction, DateTime>
		{
			public virtual int Compare(Transaction pTransaction, ref DateTime value)
			{
				if (value == pTransaction.StartTime)
					return 0;
				return value < pTransaction.StartTime ? -1 : 1;
			}
		}

		internal class LineSearch : IComparer<TransactionLine, DateTime>
		{
			public virtual int Compare(TransactionLine line, ref DateTime value)
			{
				if (value == line.timestamp)
					return 0;
				return value < line.timestamp ? -1 : 1;
			}
		}
	}
}
