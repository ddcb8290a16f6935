namespace Mileria.SOLNORIA.Common
{
    using System;
    using Microsoft.Win32;

    /// <summary>
    /// Basic class for accessing the registry.
    /// </summary>
    /// <since>1.0.0.0</since>
    /// <version>1.0.0.0</version>
    public class SOLNORIADataBase
    {
        /// <summary>
        /// Register the value element base.
        /// </summary>
        /// <since>1.0.0.0, 1.2.4.0</since>
        /// <version>1.2.4.0</version>
        protected class SOLNORIADataValue
        {
            #region Member Variable

            /// <summary>
            /// Registry value name.
            /// </summary>
            private string m_strName;

            /// <summary>
            /// Type of registry value.
            /// </summary>
            private RegistryValueKind m_eDatatype;

            /// <summary>
            /// Registry value.
            /// </summary>
            private object m_objValue;
            #endregion

            #region Protected

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="in_strName">Registry do you value name.</param>
            /// <param name="in_eDatatype">Registry do you value type of value.</param>
            /// <param name="in_objValue">Registry do you value type of value (initial value = setting value).</param>
            /// <returns>None.</returns>
            protected SOLNORIADataValue(string in_strName, RegistryValueKind in_eDatatype, object in_objValue = null)
            {
                // Name, kind and value together describe one registry value for a single read or
                // write in GetValue or SetValue.
                m_strName = in_strName;
                m_eDatatype = in_eDatatype;
                m_objValue = in_objValue;
            }
            #endregion

            #region Property

            /// <summary>
            /// Registry value acquisition subkey.
            /// </summary>
            /// <returns>m_strName.</returns>
            public string strName
            {
                get { return m_strName; }
            }

            /// <summary>
            /// Type of registry value value.
            /// </summary>
            /// <returns>m_eDatatype.</returns>
            public RegistryValueKind eDatatype
            {
                get { return m_eDatatype; }
            }

            /// <summary>
            /// Registry value value.
            /// </summary>
            /// <returns>m_objValue</returns>
            public object objValue
            {
                // GetValue writes the raw registry object here just before it calls
                // SetResutlValue.
                get { return this.m_objValue; }
                set { this.m_objValue = value; }
            }
            #endregion
        }

        /// <summary>
        /// Acquisition value element base.
        /// </summary>
        /// <since>1.0.0.0, 1.2.4.0</since>
        /// <version>1.2.4.0</version>
        protected abstract class SOLNORIADataValueForGetBase : SOLNORIADataValue
        {
            #region Member Variable

            /// <summary>
            /// Options when reading the registry value.
            /// </summary>
            private RegistryValueOptions m_eOptions;
            #endregion

            #region Method

            /// <summary>
            /// Set the value to be passed to the delegate.
            /// </summary>
            /// <returns>Return code.</returns>
            public abstract uint SetResutlValue();
            #endregion

            #region Protected

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="in_strName">Registry do you value name.</param>
            /// <param name="in_eDatatype">Registry do you value type of value.</param>
            /// <param name="in_eOptions">Specify options when reading in REG_SZ, REG_MULTI_SZ, REG_EXPAND_SZ value.</param>
            /// <returns>None.</returns>
            protected SOLNORIADataValueForGetBase(string in_strName, RegistryValueKind in_eDatatype, RegistryValueOptions in_eOptions)
                : base(in_strName, in_eDatatype, null)
            {
                // The options go to RegistryKey.GetValue and only change how string-type values
                // are read.
                m_eOptions = in_eOptions;
            }
            #endregion

            #region Property

            /// <summary>
            /// Options when reading the registry value.
            /// </summary>
            /// <returns>m_eOptions.</returns>
            public RegistryValueOptions eOptions
            {
                get
                {
                    return this.m_eOptions;
                }
            }
            #endregion
        }

        /// <summary>
        /// Acquisition value element.
        /// </summary>
        /// <since>1.0.0.0, 1.2.4.0</since>
        /// <version>1.2.4.0</version>
        protected class SOLNORIADataValueForGet<T> : SOLNORIADataValueForGetBase
        {
            #region Definition

            /// <summary>
            /// Delegate.
            /// </summary>
            /// <param name="result">Registry value.</param>
            /// <returns>None.</returns>
            public delegate void SetResultValueType(T result);
            #endregion

            #region Member Variable

            /// <summary>
            /// Delegate.
            /// </summary>
            private SetResultValueType m_setResultValueFunc;
            #endregion

            #region Method

            /// <summary>
            /// Set the value to be passed to the delegate.
            /// </summary>
            /// <returns>Return code.</returns>
            public override uint SetResutlValue()
            {
                try
                {
                    // The cast runs before the delegate check, so a value of the wrong type fails
                    // through the catch as SYSTEM_ERROR; a DWORD value must be read with T as int,
                    // not uint.
                    T resutlValue = (T)this.objValue;

                    // A missing delegate counts as an error, because otherwise the value read
                    // would be silently dropped.
                    if (null == m_setResultValueFunc)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    m_setResultValueFunc(resutlValue);
                }
                catch
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            #endregion

            #region Property

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="in_strName">Registry do you value name.</param>
            /// <param name="in_eDatatype">Registry do you value type of value.</param>
            /// <param name="setResultValueFunc">Delegate.</param>
            /// <param name="in_eOptions">Specify options when reading in REG_SZ, REG_MULTI_SZ, REG_EXPAND_SZ value.(By default, not specified)</param>
            /// <returns>None.</returns>
            public SOLNORIADataValueForGet(string in_strName, RegistryValueKind in_eDatatype, SetResultValueType setResultValueFunc, RegistryValueOptions in_eOptions = RegistryValueOptions.None)
                : base(in_strName, in_eDatatype, in_eOptions)
            {
                // The delegate is the only way the typed value reaches the caller; it is called
                // once for each successful read.
                this.m_setResultValueFunc = setResultValueFunc;
            }
            #endregion
        }

        /// <summary>
        /// Configuration value element.
        /// </summary>
        /// <since>1.0.0.0, 1.2.4.0</since>
        /// <version>1.2.4.0</version>
        protected class SOLNORIADataValueForSet : SOLNORIADataValue
        {
            #region Property

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="in_strName">Registry do you value name.</param>
            /// <param name="in_eDatatype">Registry do you value type of value.</param>
            /// <param name="in_objValue">Registry do you value type of value.</param>
            /// <returns>None.</returns>
            public SOLNORIADataValueForSet(string in_strName, RegistryValueKind in_eDatatype, object in_objValue)
                : base(in_strName, in_eDatatype, in_objValue)
            {
            }
            #endregion
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <returns>None.</returns>
        protected SOLNORIADataBase()
        {
        }

        /// <summary>
        /// Get the value of the registry the key does not specify the value of the argument.
        /// </summary>
        /// <param name="cKey">Subkey and a value to be set in the definition of the main registry key.</param>
        /// <param name="strSubKey">Subkey not including the main registry key.</param>
        /// <param name="cValueList">The value element you want to acquire and the delegate.</param>
        /// <returns>Return code.</returns>
        protected static uint GetValue(RegistryKey cKey, string strSubKey, ref SOLNORIADataValueForGetBase[] cValueList)
        {
            uint iResult = SOLNORIAReturnCode.SUCCESS;

            try
            {
                if ((null == cKey) ||
                    (null == strSubKey) ||
                    (null == cValueList))
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Subkey open
                using (RegistryKey cSubKey = cKey.OpenSubKey(strSubKey, false))
                {
                    if (null == cSubKey)
                    {
                        return SOLNORIAReturnCode.REGISTRY_IS_NOT_EXIST;
                    }

                    // Values are read in array order and the first failure stops the loop;
                    // delegates for earlier values have already run by then.
                    foreach (SOLNORIADataValueForGetBase cValuesInfo in cValueList)
                    {
                        // Get the value of the registry
                        object obj = cSubKey.GetValue(cValuesInfo.strName, null, cValuesInfo.eOptions);
                        // A missing value name is reported the same way as a missing subkey, as
                        // REGISTRY_IS_NOT_EXIST.
                        if (null == obj)
                        {
                            return SOLNORIAReturnCode.REGISTRY_IS_NOT_EXIST;
                        }

                        // Type of registry value check
                        if (cSubKey.GetValueKind(cValuesInfo.strName) != cValuesInfo.eDatatype)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // Set the value to be passed to the delegate
                        cValuesInfo.objValue = obj;
                        // Any failure in the typed handoff is reported as SYSTEM_ERROR no matter
                        // what the inner code was.
                        iResult = cValuesInfo.SetResutlValue();
                        if (SOLNORIAReturnCode.SUCCESS != iResult)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Set the registry value for the key that does not specify the value of the argument.
        /// </summary>
        /// <param name="cKey">Subkey and a value to be set in the definition of the main registry key.</param>
        /// <param name="strSubKey">Subkey not including the main registry key.</param>
        /// <param name="cValueList">Configuration value element.</param>
        /// <returns>Return code.</returns>
        protected static uint SetValue(RegistryKey cKey, string strSubKey, SOLNORIADataValueForSet[] cValueList)
        {
            try
            {
                if ((null == cKey) ||
                    (null == strSubKey) ||
                    (null == cValueList))
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Subkey open
                using (RegistryKey cSubKey = cKey.CreateSubKey(strSubKey))
                {
                    if (null == cSubKey)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Values are written in order and an exception stops the loop, so earlier
                    // values may already be written when SYSTEM_ERROR comes back.
                    foreach (SOLNORIADataValueForSet cValuesInfo in cValueList)
                    {
                        // Configure Registry Value
                        cSubKey.SetValue(cValuesInfo.strName, cValuesInfo.objValue,  cValuesInfo.eDatatype);
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Get registry values and the argument of the key to specify the key value Specifies key name.
        /// </summary>
        /// <param name="cKey">Subkey and a value to be set in the definition of the main registry key.</param>
        /// <param name="szSubKey">Subkey not including the main registry key.</param>
        /// <param name="szKeyName">Key name.</param>
        /// <param name="szKeyValue">Key value.</param>
        /// <returns>Return code.</returns>
        protected static uint GetRegistryValue(RegistryKey cKey, string szSubKey, string szKeyName, out string szKeyValue)
        {
            szKeyValue = null;
            uint iResult = SOLNORIAReturnCode.SUCCESS;
            string strResult = string.Empty;

            try
            {
                // The string is read through a lambda that captures strResult, so the value is
                // only handed back after GetValue succeeds.
                SOLNORIADataValueForGetBase[] cValueList = new SOLNORIADataValueForGetBase[]{
                    new SOLNORIADataValueForGet<string>(szKeyName, RegistryValueKind.String, (strValue) => strResult = strValue, RegistryValueOptions.None)
                };

                iResult = GetValue(cKey, szSubKey, ref cValueList);
                if (SOLNORIAReturnCode.SUCCESS != iResult)
                {
                    // INVALID_ARGS here comes from null inputs to this method, so it is reported
                    // as SYSTEM_ERROR; REGISTRY_IS_NOT_EXIST passes through so callers can tell a
                    // missing entry apart.
                    if (SOLNORIAReturnCode.INVALID_ARGS == iResult)
                    {
                        iResult = SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    return iResult;
                }

                szKeyValue = strResult;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Get registry values and the argument of the key to specify the key value Specifies key name.
        /// </summary>
        /// <param name="cKey">Subkey and a value to be set in the definition of the main registry key.</param>
        /// <param name="szSubKey">Subkey not including the main registry key.</param>
        /// <param name="szKeyName">Key name.</param>
        /// <param name="uiKeyValue">Key value.</param>
        /// <returns>Return code.</returns>
        protected static uint GetRegistryValue(RegistryKey cKey, string szSubKey, string szKeyName, out uint uiKeyValue)
        {
            uiKeyValue = 0;
            uint iResult = SOLNORIAReturnCode.SUCCESS;
            uint uiResult = 0;

            try
            {
                SOLNORIADataValueForGetBase[] cValueList = new SOLNORIADataValueForGetBase[]{
                    new SOLNORIADataValueForGet<int>(szKeyName, RegistryValueKind.DWord,  (iValue) => uiResult = (uint)iValue, RegistryValueOptions.None)
                };

                iResult = GetValue(cKey, szSubKey, ref cValueList);
                if (SOLNORIAReturnCode.SUCCESS != iResult)
                {
                    if (SOLNORIAReturnCode.INVALID_ARGS == iResult)
                    {
                        iResult = SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    return iResult;
                }

                uiKeyValue = uiResult;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
