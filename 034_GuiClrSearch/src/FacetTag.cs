using System;

namespace GuiClr.Search
{
	/// <summary>
	/// One searchable attribute value: a facet (such as "GENDER") and its tag (such as "FEMALE").
	/// Two tags are equal when both parts are, so FacetTagDictionary can hold them in a set.
	/// </summary>
	public sealed class FacetTag : IEquatable<FacetTag>
	{
		public FacetTag(string facet, string tag)
		{
			Facet = facet;
			Tag = tag;
		}

		public string Facet { get; }
		public string Tag { get; }

		public bool Equals(FacetTag other)
		{
			return other != null && Facet == other.Facet && Tag == other.Tag;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as FacetTag);
		}

		public override int GetHashCode()
		{
			return ((Facet ?? string.Empty).GetHashCode() * 397) ^ (Tag ?? string.Empty).GetHashCode();
		}
	}
}
