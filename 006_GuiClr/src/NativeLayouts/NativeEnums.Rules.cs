namespace CmnSys.Rules
{
    // The native rule enums 006's rule trees map their nodes to (the engine's copies of Pb
    // CmnSys.Rules.RuleActionType and RuleTriggerType). No file names a member, so none is listed.
    public enum RuleActionType_t
    {
    }

    public enum RuleTriggerType_t
    {
    }
}
