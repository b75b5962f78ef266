// 006's plumbing over the engine's rule record (boost.RuleRecord, whose token, name and
// unique id the engine stand-in gives: stubs/Engine/RulesVC.Rules.cs), for the e-mail rule list
// (EmailRuleListItem, EmailRuleListSorter).

internal unsafe partial class Module1
{
    internal static std.o* GetRuleName(boost.RuleRecord* rule) => rule->Name;

    /// <summary>
    /// The engine hands the name out as a native (std) string already.
    /// </summary>
    internal static std.o* ToStdString(std.o* name) => name;

    /// <summary>
    /// Copy-assigns a rule record: the copy names the same rule.
    /// </summary>
    internal static void AssignRule(boost.RuleRecord* target, boost.RuleRecord* source)
    {
        *target = *source;
    }

    internal static Eagle.Uuid* rule_unique_id(boost.RuleRecord* rule) => rule->UniqueId;

    /// <summary>
    /// The rule's unique id is held as a plain uuid.
    /// </summary>
    internal static Eagle.Uuid* uuid_from_wuuid(Eagle.Uuid* id) => id;

    // A uuid is the same 16-byte value a Gid is, compared the same way (023 NativeMethods).
    internal static bool uuid_equal(Eagle.Uuid* lhs, Eagle.Uuid* rhs) =>
        NativeMethods.CmnSys_Gid_IsEqual((CmnSys.Gid*)lhs, (CmnSys.Gid*)rhs);

    internal static bool uuid_less(Eagle.Uuid* lhs, Eagle.Uuid* rhs) =>
        NativeMethods.CmnSys_Gid_IsLessThan((CmnSys.Gid*)lhs, (CmnSys.Gid*)rhs);
}

namespace NativeHandles
{
    /// <summary>
    /// The native-string reading 006 calls under this name (010's Owl.StringOps does it).
    /// </summary>
    internal static unsafe class StringOps
    {
        internal static string StdStringToSystemString(std.o* utf8String) => Owl.StringOps.StdStringToSystemString(utf8String);

        /// <summary>
        /// A native string value (std.PackedValue): an 8-byte header, then the string.
        /// </summary>
        internal static string StdStringToSystemString(std.PackedValue* value) => StdStringToSystemString((std.o*)((byte*)value + 8));
    }
}
