/*
 * Reads and writes string and integer variables on a Sentinel hardware key, and each accessor is
 * gated by a caller-supplied hash of the variable id. Every accessor first requires Param2 to
 * equal HashParam(VariableName, "I"). A non-blank ParHandle must equal the hash of a fixed label;
 * the method then obtains a license with up to ten SFNTGetLicense attempts and calls
 * Release_Licence after a successful read or write. A blank ParHandle skips both the acquisition
 * and the release. DecodeBytes turns read buffers into text, and VerifVcto uses these pieces to
 * check a caller's hash over renewal data.
 */
using System;

namespace WelveLor
{
	public partial class ClsSeguridadServer
	{
		/// <summary>
		/// Returns the decoded text on success. Returns "" for a hash or handle mismatch or a
		/// failed read, a "[Parlic]" message when no license was obtained, and the exception
		/// message on any error.
		/// </summary>
		public string Get_Variable_String(uint VariableName, int VariableLenght, string Param2, uint ParlicHandle, string ParHandle)
		{
			string _array = "";
			SentinelKey.SP_DATA_BUFFER sp_DATA_BUFFER = default(SentinelKey.SP_DATA_BUFFER);
			string text = "";
			int variableLenght = VariableLenght;
			ClsZenrilinMd5Class clsZenrilinMd5Class = new ClsZenrilinMd5Class();
			string text2;
			try
			{
				string text3 = "";
				_array = "";
				sp_DATA_BUFFER = new SentinelKey.SP_DATA_BUFFER();
				uint num = 0u;
				// For variable 62 the caller passes HashParam("62", "I"), as VerifVcto does.
				bool flag = Param2 == clsZenrilinMd5Class.HashParam(VariableName.ToString(), "I");
				if (!flag)
				{
					text2 = "";
					clsZenrilinMd5Class = null;
					text3 = text2;
					text2 = text3;
				}
				else
				{
					bool flag3 = ParHandle.Trim() != "";
					if (!flag3)
					{
						num = ParlicHandle;
					}
					else
					{
						bool flag4 = ParHandle.Trim() == clsZenrilinMd5Class.HashParam("Registro_Objeto_Encriptado", "I").Trim();
						if (!flag4)
						{
							text2 = "";
							clsZenrilinMd5Class = null;
							return text2;
						}
						int num2 = 1;
						// This tries at most ten times, and a status that prints as "0" stops
						// early. After ten failures num2 is 11, which triggers the check below.
						while (num2 <= 10)
						{
							text = sentinelKey.SFNTGetLicense(3829226405u, licenseInfo.SOFTWARE_KEY, 38941u, 32u).ToString();
							bool flag5 = text == 0.ToString();
							if (flag5)
							{
								break;
							}
							num2++;
						}
						bool flag6 = num2 > 10;
						if (flag6)
						{
							text2 = "[Parlic] :" + Param2 + " Handle a buscar = " + text;
							clsZenrilinMd5Class = null;
							return text2;
						}
					}
					// A nonzero status from the read means failure, and the result stays "".
					bool flag7 = System.Convert.ToInt32(sentinelKey.SFNTReadString(VariableName, sp_DATA_BUFFER.Data, (uint)variableLenght)) != 0;
					if (flag7)
					{
						text2 = "";
						clsZenrilinMd5Class = null;
						text3 = text2;
						text2 = text3;
					}
					else
					{
						clsZenrilinMd5Class = null;
						bool flag8 = ParHandle.Trim() != "";
						if (flag8)
						{
							// Only the branch that obtained a license here releases it.
							this.Release_Licence();
						}
						// An empty xX returns the raw characters without any numeric reformatting.
						text3 = DecodeBytes(sp_DATA_BUFFER.Data, variableLenght, "");
						text2 = text3;
					}
				}
			}
			catch (Exception ex)
			{
				text2 = "ClsSeguridadServer.Get_Variable_String() Error : " + ex.Message;
			}
			return text2;
		}
		/// <summary>
		/// Returns -1 for every failure. There is no try/catch here, so exceptions reach the
		/// caller.
		/// </summary>
		public int Get_Variable_Numeric(uint VariableName, string Param2, uint ParlicHandle, string ParHandle)
		{
			int result = 0;
			uint num3 = 0u;
			ClsZenrilinMd5Class clsZenrilinMd5Class = new ClsZenrilinMd5Class();
			bool flag = Param2 == System.Convert.ToString(clsZenrilinMd5Class.HashParam(VariableName.ToString(), "I"));
			if (!flag)
			{
				return -1;
			}
			bool flag3 = ParHandle.Trim() != "";
			if (flag3)
			{
				bool flag4 = ParHandle.Trim() == System.Convert.ToString(clsZenrilinMd5Class.HashParam("Registro_Objeto_Encriptado", "I")).Trim();
				if (!flag4)
				{
					clsZenrilinMd5Class = null;
					return -1;
				}
				int num = 1;
				string text2;
				while (num <= 10)
				{
					text2 = sentinelKey.SFNTGetLicense(3829226405u, licenseInfo.SOFTWARE_KEY, 38941u, 32u).ToString();
					bool flag5 = text2 == 0.ToString();
					if (flag5)
					{
						break;
					}
					num++;
				}
				bool flag6 = num > 10;
				if (flag6)
				{
					clsZenrilinMd5Class = null;
					return -1;
				}
			}
			else
			{
				num3 = ParlicHandle;
			}
			uint num2 = 0;
			// The stored value comes back through num2 only when the status is zero.
			bool flag7 = System.Convert.ToInt32(sentinelKey.SFNTReadInteger(VariableName, out num2)) != 0;
			if (flag7)
			{
				result = -1;
			}
			else
			{
				clsZenrilinMd5Class = null;
				bool flag8 = ParHandle.Trim() != "";
				if (flag8)
				{
					this.Release_Licence();
				}
				// Convert.ToInt32 throws OverflowException for stored values above int.MaxValue.
				result = System.Convert.ToInt32(num2);
			}
			return result;
		}
		/// <summary>
		/// Converts the first long_dato bytes to chars one for one and drops zero bytes wherever
		/// they sit. For example, bytes 65 0 66 become "AB". A long_dato larger than the array
		/// throws IndexOutOfRangeException.
		/// </summary>
		private static string DecodeBytes(byte[] _array, int long_dato, string xX)
		{
			string text = string.Empty;
			for (int num = 0; num <= long_dato - 1; num++)
			{
				char c = System.Convert.ToChar(_array[num]);
				bool flag = System.Convert.ToInt32(_array[num]) == 0;
				if (!flag)
				{
					text = string.Concat(text, c);
				}
			}
			bool flag2 = xX != "";
			string result;
			if (flag2)
			{
				// A non-empty xX parses the text as an integer and reformats it, so "007" becomes
				// "7". Non-numeric text throws FormatException.
				result = System.Convert.ToInt32(text).ToString();
			}
			else
			{
				result = text;
			}
			return result;
		}
		/// <summary>
		/// Returns 0 when the release succeeds and -1 when it fails. A failure is logged only while
		/// ZImpKey.logActivo is set.
		/// </summary>
		public int Release_Licence()
		{
			int result = 0;
			bool flag = System.Convert.ToInt32(sentinelKey.SFNTReleaseLicense()) != 0;
			if (flag)
			{
				if (ZImpKey.logActivo)
				{
					ZImpKey.InsertLog(this.logSource, this.logCategory, this.logDetail, "No se pudo liberar la licencia del Hardlock.");
				}
				result = -1;
			}
			return result;
		}
		/// <summary>
		/// Reads 8 bytes of variable 62 but decodes only the first 7.
		/// </summary>
		public string Get_ConstantKey()
		{
			SentinelKey.SP_DATA_BUFFER sp_DATA_BUFFER = new SentinelKey.SP_DATA_BUFFER();
			int num = 8;
			bool flag = sentinelKey.SFNTReadString(62u, sp_DATA_BUFFER.Data, (uint)num) == 0u;
			string result;
			if (flag)
			{
				result = DecodeBytes(sp_DATA_BUFFER.Data, 7, "");
			}
			else
			{
				// On failure, the returned text is "Hardlock " followed by the status of a second
				// read that uses licHandle as the variable id.
				string text = "Hardlock " + sentinelKey.SFNTReadString(licHandle, sp_DATA_BUFFER.Data, (uint)num).ToString();
				result = text;
			}
			return result;
		}
		/// <summary>
		/// Returns "I" when the write succeeds. Returns "" for a hash or handle mismatch or a
		/// failed write, and a "[Parlic]" message when no license was obtained.
		/// </summary>
		public string Set_Variable_String(uint VariableName, string valor, int Longitud, object XPass, string Param2, uint ParlicHandle, string ParHandle)
		{
			SentinelKey.SP_DATA_BUFFER sp_DATA_BUFFER = new SentinelKey.SP_DATA_BUFFER();
			string text = string.Empty;
			uint num = 0u;
			bool flag = Param2.Equals(FuncMd5.HashParam(VariableName.ToString(), "I"));
			string result;
			if (!flag)
			{
				text = "";
				result = text;
			}
			else
			{
				bool flag2 = string.IsNullOrEmpty(ParHandle.Trim());
				if (flag2)
				{
					num = ParlicHandle;
				}
				else
				{
					bool flag3 = ParHandle.Trim().Equals(FuncMd5.HashParam("Registro_Objeto_Encriptado", "I"));
					if (!flag3)
					{
						result = "";
						return result;
					}
					int num2 = 1;
					string text2 = "";
					while (num2 <= 10)
					{
						text2 = sentinelKey.SFNTGetLicense(3829226405u, licenseInfo.SOFTWARE_KEY, 38941u, 32u).ToString();
						bool flag4 = text2.Equals(0.ToString());
						if (flag4)
						{
							break;
						}
						num2++;
					}
					if (num2 > 10)
					{
						result = "[Parlic] :" + Param2 + " Handle a buscar = " + text2;
						return result;
					}
				}
				// The buffer is filled to Longitud and padded with spaces (32) past the trimmed
				// text. For example, "AB" with Longitud 4 gives 65 66 32 32.
				int num3 = valor.TrimEnd(new char[0]).Length;
				for (int i = 0; i <= Longitud - 1; i++)
				{
					if (i >= num3)
					{
						sp_DATA_BUFFER.Data[i] = 32;
					}
					else
					{
						// A char above 255 makes Convert.ToByte throw OverflowException.
						sp_DATA_BUFFER.Data[i] = System.Convert.ToByte(valor[i]);
					}
				}
				// Unboxing XPass with (uint) works only when it holds a boxed uint; any other type
				// throws InvalidCastException.
				uint num4 = sentinelKey.SFNTWriteString(VariableName, sp_DATA_BUFFER.Data, (uint)XPass);
				bool flag5 = num4.Equals(0u);
				if (!flag5)
				{
					text = "";
				}
				else
				{
					bool flag6 = string.IsNullOrEmpty(ParHandle.Trim());
					if (flag6)
					{
						text = "I";
					}
					else
					{
						this.Release_Licence();
						text = "I";
					}
				}
				result = text;
			}
			return result;
		}
		/// <summary>
		/// Uses the same gating and the same results as Set_Variable_String, but writes a single
		/// integer.
		/// </summary>
		public string Set_Variable_Numeric(uint VariableName, int valor, object XPass, string Param2, uint ParlicHandle, string ParHandle)
		{
			string text = string.Empty;
			uint num = 0u;
			bool flag = Param2.Equals(FuncMd5.HashParam(VariableName.ToString(), "I"));
			string result;
			if (!flag)
			{
				text = "";
				result = text;
			}
			else
			{
				bool flag2 = string.IsNullOrEmpty(ParHandle.Trim());
				if (flag2)
				{
					num = ParlicHandle;
				}
				else
				{
					bool flag3 = ParHandle.Trim().Equals(FuncMd5.HashParam("Registro_Objeto_Encriptado", "I"));
					if (!flag3)
					{
						result = "";
						return result;
					}
					int num2 = 1;
					string text2 = "";
					while (num2 <= 10)
					{
						text2 = sentinelKey.SFNTGetLicense(3829226405u, licenseInfo.SOFTWARE_KEY, 38941u, 32u).ToString();
						string a = text2;
						int num3 = 0;
						bool flag4 = a == num3.ToString();
						if (flag4)
						{
							break;
						}
						num2++;
					}
					if (num2 > 10)
					{
						result = "[Parlic] :" + Param2 + " Handle a buscar = " + text2;
						return result;
					}
				}
				// In an unchecked context the cast reinterprets negative values, so -1 is written
				// as 4294967295.
				uint num4 = sentinelKey.SFNTWriteInteger(VariableName, (uint)valor, (uint)XPass);
				bool flag5 = num4.Equals(0u);
				if (!flag5)
				{
					text = "";
				}
				else
				{
					bool flag6 = string.IsNullOrEmpty(ParHandle.Trim());
					if (flag6)
					{
						text = "I";
					}
					else
					{
						this.Release_Licence();
						text = "I";
					}
				}
				result = text;
			}
			return result;
		}
		/// <summary>
		/// The result tells the caller which case applied: it equals HashParam(NuevoVencimiento,
		/// "I") only when ComputeHash matched ResultMd5. KeyOut is filled only in that case.
		/// </summary>
		public string VerifVcto(string Serie, string CodigoCliente, string NuevoVencimiento, string NombreCliente, string Fecha, string CodAplic, string ResultMd5, out string KeyOut)
		{
			string text = "";
			int num = 8;
			// Reads variable 62 with a blank ParHandle, so no license is acquired or released, and
			// stores the result in reservedTextA before hashing.
			this.reservedTextA = this.Get_Variable_String(62u, num, FuncMd5.HashParam(62u.ToString(), "I"), sentinelKey.getLicHandle(), "");
			this.reservedTextA = string.Concat(StringDecoder.eo(2510), this.reservedTextA);
			text = this.ComputeHash(NuevoVencimiento, Serie, NombreCliente, CodigoCliente, Fecha, CodAplic);
			bool flag = !text.Equals(ResultMd5);
			if (flag)
			{
				KeyOut = "";
				// On a mismatch the new date is hashed with a different second argument, so the
				// result never equals the success value for the same date.
				text = FuncMd5.HashParam(NuevoVencimiento, StringDecoder.eo(7232));
			}
			else
			{
				KeyOut = FuncMd5.HashParam(NuevoVencimiento, Serie, NombreCliente, CodigoCliente, Fecha, CodAplic);
				text = FuncMd5.HashParam(NuevoVencimiento, "I");
			}
			return text;
		}
	}
}
