/*
 * Orders email rule list items by their text and, when the texts match, by rule unique id, so
 * items with identical text still get a definite order.
 */
using System;
using Eagle;
using GuiClr.Client.ViewControls;
using GuiClr.Client.RuleMgmt;

namespace GuiClr.Client.SetupWindows
{
	internal class EmailRuleListSorter : System.Collections.Generic.IComparer<EmailRuleListItem>
	{
		public virtual unsafe int Compare(EmailRuleListItem pFirst, EmailRuleListItem pSecond)
		{
			string name1 = pFirst.Text;
			string name2 = pSecond.Text;

			int nComparison = String.Compare(name1, name2);
			if (nComparison != 0)
			{
				return nComparison;
			}

			Uuid* pId1 = Module1.uuid_from_wuuid(Module1.rule_unique_id(pFirst.Rule));
			Uuid* pId2 = Module1.uuid_from_wuuid(Module1.rule_unique_id(pSecond.Rule));

			if (Module1.uuid_equal(pId1, pId2))
			{
				return 0;
			}

			// A smaller first id yields 1, so among equal names the higher ids sort first.
			int nSortOrder = 1;

			if (!Module1.uuid_less(pId1, pId2))
			{
				nSortOrder = -nSortOrder;
			}

			return nSortOrder;
		}
	}
}
