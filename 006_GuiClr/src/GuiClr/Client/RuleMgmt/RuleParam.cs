using System;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.RuleMgmt
{
    /// <summary>
    /// Represents parameters of actions and triggers.
    /// </summary>
    abstract class RuleParam : IDisposable
    {
        #region Interface

        #region Properties

        /// <summary>
        /// Gets or sets the 0-based clause index.
        /// </summary>
        public int ClauseIndex
        {
            // Stored as given with no range check. Zero is the first clause.
            get { return m_clauseIndex; }
            set { m_clauseIndex = value; }
        }

        /// <summary>
        /// Gets or sets the 0-based parater index.
        /// </summary>
        public int ParamIndex
        {
            // Stored as given with no range check. Zero is the first parameter.
            get { return m_paramIndex; }
            set { m_paramIndex = value; }
        }

        /// <summary>
        /// Gets or sets the rule setting type.
        /// </summary>
        public RuleSettingType_t Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="RuleHolder"/>
        /// that contains this parameter.
        /// </summary>
        public RuleHolder Rule
        {
            get { return m_pRuleHolder; }
            set { m_pRuleHolder = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="UserMgmtVC"/>
        /// that contains this <see cref="RuleParam"/>.
        /// </summary>
        public UserMgmtVC UserMgmtVC
        {
            get { return m_pUserMgmtVC; }
            set { m_pUserMgmtVC = value; }
        }

        /// <summary>
        /// Gets a string that describes this parameter.
        /// </summary>
        public abstract unsafe string GetString(boost.RuleParamRecord* pParam);

        /// <summary>
        /// Prompts the user to edit this parameter.
        /// </summary>
        public abstract unsafe bool Edit(boost.aik* pParam, uint triggerOrActionType);

        #endregion

        #endregion

        #region Implementaion

        #region Fields

        #region Common

        int m_clauseIndex				= 0;
        int m_paramIndex				= 0;

        RuleSettingType_t m_type;

        /// <summary>
        /// Not owned. Dispose leaves the rule holder and UserMgmtVC untouched.
        /// </summary>
        RuleHolder m_pRuleHolder        = null;
        UserMgmtVC m_pUserMgmtVC        = null;

        #endregion

        #region Native

        /// <summary>
        /// Owned by this parameter and released in Dispose(true). If Dispose is never called, the
        /// holder's own finalizer releases it.
        /// </summary>
        readonly NativeHandles.NativePointerHolder m_pNativeImpl;

        /// <summary>
        /// Gets the native object that is used by
        /// this instance of the class.
        /// </summary>
        unsafe RuleParamNativeImpl* NativeImpl
        {
            // Returns the holder's pointer unchecked. It may be null.
            get { return m_pNativeImpl.GetRef(); }
        }

        #endregion

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases all handles and memory used by this object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The holder is touched only when disposing. During finalization it may already have
            // been finalized, and its own finalizer does the release.
            if (disposing)
            {
                m_pNativeImpl.Dispose();
            }
        }

        /// <summary>
        /// Releases all handles and memory used by this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Standard pattern: after explicit disposal, a finalizer on a derived class is
            // skipped.
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion
    }
}
