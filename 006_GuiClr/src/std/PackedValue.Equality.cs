namespace std
{
	// Value equality for the native string value (NativeMappedComboBox.Equals_ compares two by ==):
	// equal when the header and the text are the same, wherever each keeps its text.
	public partial struct PackedValue
	{
		public static unsafe bool operator ==(PackedValue first, PackedValue second)
		{
			return Module1.StringEquals_((byte*)&first, (byte*)&second, 1);
		}

		public static bool operator !=(PackedValue first, PackedValue second)
		{
			return !(first == second);
		}

		public override bool Equals(object obj)
		{
			return obj is PackedValue && this == (PackedValue)obj;
		}

		public override int GetHashCode()
		{
			return data.GetHashCode();
		}
	}
}
