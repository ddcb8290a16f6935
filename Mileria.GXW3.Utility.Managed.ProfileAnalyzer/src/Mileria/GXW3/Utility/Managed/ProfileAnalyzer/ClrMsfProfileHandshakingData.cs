/*
 * Holds one address string, one comparison operator and one integer condition value, with the
 * constructor supplying their defaults.
 */
namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
	public class ClrMsfProfileHandshakingData
	{
		private string m_strAddress;

		private EOPERATORTYPE m_eOperator;

		private int m_iConditionValue;


		public ClrMsfProfileHandshakingData()
		{
			m_strAddress = "";
			m_eOperator = EOPERATORTYPE.OPERATOR_EQUAL;
			m_iConditionValue = 0;
		}
	}
}
