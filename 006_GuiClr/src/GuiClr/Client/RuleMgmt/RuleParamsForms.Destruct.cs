namespace GuiClr.Client.RuleMgmt {

	// The interval forms' DestructUi_, which no file held: as in the other rule forms' Destruct_,
	// the child controls leave the form first, so the base dispose does not dispose them and each
	// Dispose releases them itself.
	partial class RuleGlobParamsForm {
		void DestructUi_() {
			Controls.Clear();
		}
	}

	partial class RuleStopParamsForm {
		void DestructUi_() {
			Controls.Clear();
		}
	}
}
