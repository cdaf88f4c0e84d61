/*
 * A typed value as an IDL union, discriminated by the DataType of the arm it holds.
 */
using System;
using Ch.Elca.Iiop.Idl;

namespace org {
	namespace asam {
		namespace ods {
			/// <summary>
			/// IDL union discriminated by DataType: one arm is set at a time, and reading another arm
			/// than the one the discriminator names is an error.
			/// </summary>
			[Serializable][RepositoryID("IDL:org/asam/ods/TS_Union:1.0")]
			public class TS_Union : IIdlEntity {
				private org.asam.ods.DataType m_discriminator;
				private object m_value;

				public org.asam.ods.DataType Discriminator {
					get { return m_discriminator; }
				}

				private object Get(org.asam.ods.DataType arm) {
					if (m_discriminator != arm) {
						throw new InvalidOperationException("TS_Union holds " + m_discriminator + ", not " + arm);
					}
					return m_value;
				}

				private void Set(org.asam.ods.DataType arm, object value) {
					m_discriminator = arm;
					m_value = value;
				}

				public string GetstringVal() { return (string)Get(org.asam.ods.DataType.DT_STRING); }
				public void SetstringVal(string val) { Set(org.asam.ods.DataType.DT_STRING, val); }

				public System.Int16 GetshortVal() { return (System.Int16)Get(org.asam.ods.DataType.DT_SHORT); }
				public void SetshortVal(System.Int16 val) { Set(org.asam.ods.DataType.DT_SHORT, val); }

				public System.Int32 GetlongVal() { return (System.Int32)Get(org.asam.ods.DataType.DT_LONG); }
				public void SetlongVal(System.Int32 val) { Set(org.asam.ods.DataType.DT_LONG, val); }

				public org.asam.ods.T_LONGLONG GetlonglongVal() { return (org.asam.ods.T_LONGLONG)Get(org.asam.ods.DataType.DT_LONGLONG); }
				public void SetlonglongVal(org.asam.ods.T_LONGLONG val) { Set(org.asam.ods.DataType.DT_LONGLONG, val); }

				public System.Single GetfloatVal() { return (System.Single)Get(org.asam.ods.DataType.DT_FLOAT); }
				public void SetfloatVal(System.Single val) { Set(org.asam.ods.DataType.DT_FLOAT, val); }

				public System.Double GetdoubleVal() { return (System.Double)Get(org.asam.ods.DataType.DT_DOUBLE); }
				public void SetdoubleVal(System.Double val) { Set(org.asam.ods.DataType.DT_DOUBLE, val); }

				public System.Int32 GetenumVal() { return (System.Int32)Get(org.asam.ods.DataType.DT_ENUM); }
				public void SetenumVal(System.Int32 val) { Set(org.asam.ods.DataType.DT_ENUM, val); }
			}
		}
	}
}
