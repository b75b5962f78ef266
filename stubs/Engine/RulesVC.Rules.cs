// Stand-in for the native client engine's rules model behind 006 GuiClr.Client.ViewControls.RulesVC
// (see RulesVC.cs beside this file): the site's e-mail alert rules that 006's EmailAlertsSetupPage
// lists and edits. The engine kept each server's rules and the page's edits until a commit; here
// the committed rules are kept in memory for the session by server, and a model holds its server's
// rules with the edits since. Each rule is known by a token, which the engine's rule record
// (boost.RuleRecord, the 8 bytes the pages copy) holds; its name and unique id are handed
// out as native values, as the record's callers read them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Client.ViewControls
{
    public partial class RulesVC
    {
        /// <summary>
        /// One e-mail alert rule: its name, recipients (an address, or a user or group by id),
        /// triggers, image attachment and the least time between two mails (glob).
        /// </summary>
        internal sealed unsafe class EmailRule
        {
            public string Name = string.Empty;
            public List<(string Label, uint UserId, uint GroupId)> Addresses = new List<(string, uint, uint)>();
            public bool SystemEvents, Motion, DigitalInput, Pos, AttachImages;
            public TimeSpan Glob;
            internal long Token;
            internal Guid Id = Guid.NewGuid();
            private std.o* m_pName;
            private string m_nativeName;
            private Eagle.Uuid* m_pId;

            internal std.o* NativeName_()
            {
                if (m_pName == null || m_nativeName != Name)
                {
                    Owl.Native.DeleteString(m_pName);
                    m_pName = Owl.Native.NewString(m_nativeName = Name);
                }
                return m_pName;
            }

            internal Eagle.Uuid* NativeId_()
            {
                if (m_pId == null)
                {
                    m_pId = (Eagle.Uuid*)Owl.Native.New((ulong)sizeof(Guid));
                    *(Guid*)m_pId = Id;
                }
                return m_pId;
            }

            /// <summary>
            /// The same rule (same id) with its own recipient list and native values.
            /// </summary>
            internal EmailRule Copy_()
            {
                EmailRule copy = (EmailRule)MemberwiseClone();
                copy.Addresses = new List<(string, uint, uint)>(Addresses);
                copy.m_pName = null;
                copy.m_pId = null;
                return copy;
            }

            ~EmailRule()
            {
                Owl.Native.DeleteString(m_pName);
                if (m_pId != null)
                    Owl.Native.Delete(m_pId);
            }
        }

        private static readonly Dictionary<string, List<EmailRule>> ms_committed = new Dictionary<string, List<EmailRule>>();
        private static readonly Dictionary<long, EmailRule> ms_byToken = new Dictionary<long, EmailRule>();
        private static long ms_lastToken;
        private List<EmailRule> m_rules = new List<EmailRule>();

        internal static EmailRule RuleOf_(long token)
        {
            lock (ms_byToken)
                return ms_byToken[token];
        }

        /// <summary>
        /// The records of this model's rules, in the order they were added.
        /// </summary>
        internal IEnumerable<boost.RuleRecord> Rules
        {
            get { return m_rules.Select(r => new boost.RuleRecord(r.Token)).ToList(); }
        }

        internal EmailRule GetRule(long token)
        {
            return m_rules.First(r => r.Token == token);
        }

        internal boost.RuleRecord AddRule(EmailRule rule)
        {
            m_rules.Add(Register_(rule));
            Edited_(true);
            return new boost.RuleRecord(rule.Token);
        }

        /// <summary>
        /// The rule under the token takes the given settings; it stays the same rule (token, id).
        /// </summary>
        internal void ChangeRule(long token, EmailRule rule)
        {
            int index = m_rules.FindIndex(r => r.Token == token);
            rule.Token = token;
            rule.Id = m_rules[index].Id;
            m_rules[index] = rule;
            lock (ms_byToken)
                ms_byToken[token] = rule;
            Edited_(true);
        }

        /// <summary>
        /// Takes the rule out; RulesChanged is raised only when asked, as the remover may take its
        /// own list item out.
        /// </summary>
        public void RemoveRule(long token, bool bRaiseChanged)
        {
            m_rules.RemoveAll(r => r.Token == token);
            Edited_(bRaiseChanged);
        }

        private void Edited_(bool bRaiseChanged)
        {
            PageStateChangedCb_(CmnClient.SetupPageState_t.SPS_ExplicitCommit);
            raise_Edited();
            if (bRaiseChanged)
                raise_RulesChanged();
        }

        private static EmailRule Register_(EmailRule rule)
        {
            lock (ms_byToken)
            {
                rule.Token = ++ms_lastToken;
                ms_byToken[rule.Token] = rule;
            }
            return rule;
        }

        private string ServerKey_()
        {
            return m_selectedServer != null ? m_selectedServer.GidAsString : string.Empty;
        }

        /// <summary>
        /// This model's rules become its server's committed rules again (each a copy under a new
        /// token), and the listeners hear it.
        /// </summary>
        private void LoadRules_()
        {
            lock (ms_committed)
            {
                List<EmailRule> committed;
                m_rules = ms_committed.TryGetValue(ServerKey_(), out committed)
                    ? committed.Select(r => Register_(r.Copy_())).ToList()
                    : new List<EmailRule>();
            }
            PageStateChangedCb_(CmnClient.SetupPageState_t.NotApplyable);
            raise_RulesChanged();
        }

        private void CommitRules_()
        {
            lock (ms_committed)
                ms_committed[ServerKey_()] = m_rules.Select(r => r.Copy_()).ToList();
            PageStateChangedCb_(CmnClient.SetupPageState_t.NotApplyable);
        }
    }
}

namespace boost
{
    /// <summary>
    /// The engine's rule record (stand-in, see GuiClr.Client.ViewControls.RulesVC.Rules.cs): its
    /// 8 bytes hold the token of the rule the rules model keeps; the name and unique id are the
    /// rule's, as native values.
    /// </summary>
    public unsafe partial struct RuleRecord
    {
        internal RuleRecord(long token)
        {
            _storage = token;
        }

        public long Token
        {
            get { return _storage; }
        }

        internal std.o* Name
        {
            get { return GuiClr.Client.ViewControls.RulesVC.RuleOf_(_storage).NativeName_(); }
        }

        internal Eagle.Uuid* UniqueId
        {
            get { return GuiClr.Client.ViewControls.RulesVC.RuleOf_(_storage).NativeId_(); }
        }
    }
}
