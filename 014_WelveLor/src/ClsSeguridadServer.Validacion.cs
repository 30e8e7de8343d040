/*
 * Checks whether a named module may run, and on success returns a hash and a per-module matrix to
 * the caller. ValidateLicense first calls Conectar, which reaches the license server and asks
 * sentinelKey for a license, retrying up to ten times. If that fails and ZImpKey has an XML store,
 * the shared initialized flag is set, and from then on every value is read from the XML instead of
 * from key variables. The method then checks the disk serial, the database server and the stored
 * registry row, writes a registration record, and fills hashTable. Shared fields (initialized,
 * licHandle, FuncMd5, hashSeed, reservedTextA, finalHash, hashTable) carry state between these
 * helpers. OpenConnection must succeed before any SQL step runs.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;

namespace WelveLor
{
    public partial class ClsSeguridadServer
    {
        #region "SetRegistry"

        /// <summary>
        /// Returns Retorno, which is set only near the end, or a decoded message as soon as any
        /// check fails. On success it also fills keyPrefixed, keyPrefixedAlt, variableId,
        /// variableValue and resultMatrix through the ref parameters. When isGeneric(moduleName) is
        /// true, most checks are skipped, but the values are still computed and the SQL still runs.
        /// </summary>
        private string ValidateLicense(string moduleName, ref string keyPrefixed, ref string keyPrefixedAlt, ref uint variableId, ref uint variableValue, ref string[,] resultMatrix, string hashText, string equipmentCode, uint registryValue, string terminalName, string applicationName)
        {
            string Retorno = string.Empty;
            OrderedDictionary variables = new OrderedDictionary();
            uint moduleVariable = 0;
            uint moduleNumber = 0;
            string signatureCompany = string.Empty;
            string dbSerie = string.Empty;
            string idregType = string.Empty;
            DataSet registryData = null;
            SqlCommand cmd = null;
            string registrySerial = string.Empty;
            string registrySignature = string.Empty;
            string companySignature = string.Empty;
            EquiposRegApli equipmentRegistry = EquiposRegApli.CreateInstance();
            string messageAssembly = string.Empty;
            string code = string.Empty;
            string connectionIp = string.Empty;
            string registerIp = string.Empty;
            string idregisterType = string.Empty;
            string variableResult = string.Empty;
            string sPrivateKeyType = string.Empty;
            string sPublicKeyType = string.Empty;



            try
            {
                // Log entries are written only while ZImpKey.logActivo is set; the same guard is
                // used throughout.
                if (ZImpKey.logActivo) ZImpKey.InsertLog(logSource, logCategory, logDetail, StringDecoder.eo(4767));
                // FuncMd5 is the shared hasher for every HashParam call below, and it is nulled on
                // exit, so it must be created here on each call.
                FuncMd5 = new ClsZenrilinMd5Class();

                moduleNumber = 0;
                // Conectar returns the decoded eo(194) success marker when a license was obtained.
                // On success, initialized keeps whatever value it already had; on failure, the XML
                // store decides whether the method can go on.
                signatureCompany = Conectar(connectionCode);
                if (signatureCompany != StringDecoder.eo(194))
                {
                    if (ZImpKey.logActivo) ZImpKey.InsertLog(logSource, logCategory, logDetail, StringDecoder.eo(4805));

                    // Without the XML store there is no fallback, so the method stops and reports
                    // the disk serial from getSerialDisk.
                    if (ZImpKey.existXml())
                    {
                        initialized = true;
                    }
                    else
                    {
                        initialized = false;
                        return StringDecoder.eo(4848) + ZImpKey.getSerialDisk() + StringDecoder.eo(5032);
                    }

                }

                if (ZImpKey.logActivo) ZImpKey.InsertLog(logSource, logCategory, logDetail, StringDecoder.eo(5035));

                // licHandle is fetched again before each group of key reads, because later reads
                // use the handle passed in at that point.
                licHandle = sentinelKey.getLicHandle();
                if (!initialized)
                {
                    // In key mode the value comes from variable 102, with the hash of its id
                    // string passed as the check argument; XML mode reads the same value from a
                    // fixed section and key.
                    idregType = Get_Variable_String(102, 17, System.Convert.ToString(FuncMd5.HashParam(102.ToString(), StringDecoder.eo(194))), licHandle, string.Empty);
                }
                else
                {
                    idregType = ZImpKey.getFromXml(StringDecoder.eo(396), StringDecoder.eo(404)).ToString();
                }

                // dbSerie exists only in XML mode and is compared later with the server in Conn;
                // the third argument is built from an environment variable plus a fixed suffix.
                dbSerie = initialized ? ZImpKey.getFromXml(StringDecoder.eo(396), StringDecoder.eo(5083), System.Environment.GetEnvironmentVariable(StringDecoder.eo(118)) + StringDecoder.eo(3903)).ToString() : string.Empty;

                bool valueRecover = false;

                // valueRecover decides which disk serial the identity check uses. A missing or
                // empty entry counts as true. Any other text goes through Convert.ToBoolean, which
                // throws on values other than true or false, and the outer catch turns that into
                // the empty return.
                if (initialized)
                {
                    string tempValueRecover = ZImpKey.getFromXml(StringDecoder.eo(396), StringDecoder.eo(5100), System.Environment.GetEnvironmentVariable(StringDecoder.eo(118)) + StringDecoder.eo(3903)).ToString();

                    if (string.IsNullOrEmpty(tempValueRecover))
                    {
                        valueRecover = true;
                    }
                    else
                    {
                        valueRecover = System.Convert.ToBoolean(tempValueRecover);
                    }
                }

                // The disk check runs only in XML mode for non-generic modules. With valueRecover
                // set, idregType must equal getSerialDisk; otherwise it must equal the real
                // hard-disk serial.
                if (!isGeneric(moduleName) && initialized)
                {
                    if (valueRecover)
                    {
                        if (idregType != ZImpKey.getSerialDisk())
                        {
                            return StringDecoder.eo(5114);
                        }
                    }
                    else
                    {
                        string serialDiskReal = ZImpKey.getRealSerialHardDisk();

                        // If the real-serial read contains the eo(188) marker, it is replaced by
                        // getSerialDisk, so a failed read still gets compared.
                        if (serialDiskReal.Contains(StringDecoder.eo(188)))
                        {
                            serialDiskReal = ZImpKey.getSerialDisk();
                        }

                        if (idregType != serialDiskReal)
                        {
                            return StringDecoder.eo(5186) + serialDiskReal + StringDecoder.eo(186);
                        }
                    }
                }


                // OpenConnection opens Conn. Anything other than the success marker, after
                // trimming, aborts with its text appended. Every later query and
                // BuscaIpConnString(Conn) depend on this step.
                messageAssembly = OpenConnection();

                if (messageAssembly.Trim() != StringDecoder.eo(194))
                {
                    return StringDecoder.eo(5259) + messageAssembly;
                }


                // In XML mode, the server found in Conn's connection string must equal the dbSerie
                // stored in the XML.
                if (!isGeneric(moduleName) && initialized && BuscaIpConnString(Conn) != dbSerie)
                {
                    return StringDecoder.eo(5269);
                }

                // A stored identity that begins with the eo(188) marker is rejected for
                // non-generic modules.
                if (!isGeneric(moduleName) && !string.IsNullOrEmpty(idregType) && idregType.Substring(0, 5).Equals(StringDecoder.eo(188)))
                {
                    return StringDecoder.eo(5341);
                }

                // code comes from key variable 43 or from the XML. It is later trimmed and hashed
                // into sPrivateKeyType.
                if (!initialized)
                {
                    code = Get_Variable_String(43, 64, FuncMd5.HashParam(43.ToString(), StringDecoder.eo(194)), licHandle, string.Empty);
                }
                else
                {
                    code = ZImpKey.getFromXml(StringDecoder.eo(396), StringDecoder.eo(2519)).ToString();
                }

                if (!isGeneric(moduleName) && code == StringDecoder.eo(188))
                {
                    return StringDecoder.eo(5368);
                }


                // companySignature comes from key variable 45 or from the XML. It also becomes
                // hashSeed, so it feeds both key hashes.
                if (!initialized)
                {
                    companySignature = Get_Variable_String(45, 64, FuncMd5.HashParam(45.ToString(), StringDecoder.eo(194)), licHandle, string.Empty);
                }
                else
                {
                    companySignature = ZImpKey.getFromXml(StringDecoder.eo(396), StringDecoder.eo(570)).ToString();
                }

                if (!isGeneric(moduleName) && companySignature == StringDecoder.eo(188))
                {
                    return StringDecoder.eo(5393);
                }


                hashSeed = companySignature;

                // reservedTextA is read from the XML or from Get_ConstantKey. Only a numeric value
                // of -1 is rejected; non-numeric text passes unchanged.
                reservedTextA = initialized ? ZImpKey.getFromXml(StringDecoder.eo(396), StringDecoder.eo(2999)).ToString() : Get_ConstantKey();

                if (int.TryParse(reservedTextA, out int resultConstantKey))
                {
                    if (!isGeneric(moduleName) && System.Convert.ToInt32(reservedTextA) == -1)
                    {
                        return StringDecoder.eo(5415);
                    }
                }

                // Both prefixed keys are built from the raw value before reservedTextA is
                // overwritten with its own prefixed form, so this order must stay.
                keyPrefixed = StringDecoder.eo(5433) + reservedTextA;
                keyPrefixedAlt = StringDecoder.eo(5436) + reservedTextA;
                reservedTextA = StringDecoder.eo(2510) + reservedTextA;

                // Maps each accepted module name to a pair of key variables. For example, the
                // eo(5464) module gives moduleVariable 92 and variableId 98. An unknown name
                // returns eo(5517) before any SQL runs.
                if (moduleName == StringDecoder.eo(5439))
                {
                    moduleVariable = 46;
                    variableId = 93;
                }
                else if (moduleName == StringDecoder.eo(5452))
                {
                    moduleVariable = 47;
                    variableId = 94;
                }
                else if (moduleName == StringDecoder.eo(5464))
                {
                    moduleVariable = 92;
                    variableId = 98;
                }
                else if (moduleName == StringDecoder.eo(5471))
                {
                    moduleVariable = 48;
                    variableId = 95;
                }
                else if (moduleName == StringDecoder.eo(5479))
                {
                    moduleVariable = 90;
                    variableId = 99;
                }
                else if (moduleName == StringDecoder.eo(5483))
                {
                    moduleVariable = 51;
                    variableId = 97;
                }
                else if (moduleName == StringDecoder.eo(5493))
                {
                    moduleVariable = 50;
                    variableId = 96;
                }
                else if (moduleName == StringDecoder.eo(5502))
                {
                    moduleVariable = 91;
                    variableId = 100;
                }
                else if (moduleName == StringDecoder.eo(5509))
                {
                    moduleVariable = 63;
                    variableId = 64;
                }
                else
                {
                    return StringDecoder.eo(5517);
                }

                if (ZImpKey.logActivo) ZImpKey.InsertLog(logSource, logCategory, logDetail, StringDecoder.eo(5035));

                licHandle = sentinelKey.getLicHandle();
                // In XML mode the number is read from a section named after the upper-cased module
                // name. In key mode it is the numeric variable moduleVariable. The UInt32→int→uint
                // casts keep the same 32 bits, so uint.MaxValue survives and is treated as a
                // failed read.
                moduleNumber = (uint)(initialized ? (int)System.Convert.ToUInt32(ZImpKey.getFromXml(moduleName.ToUpper(), StringDecoder.eo(887))) : Get_Variable_Numeric(moduleVariable, FuncMd5.HashParam(moduleVariable.ToString(), StringDecoder.eo(194)), licHandle, string.Empty));
                if (!isGeneric(moduleName) && moduleNumber == uint.MaxValue)
                {
                    return StringDecoder.eo(5543);
                }

                licHandle = sentinelKey.getLicHandle();
                // variableValue is always 0 in XML mode; only key mode reads variableId, and
                // uint.MaxValue again means failure.
                variableValue = (uint)(initialized ? 0 : Get_Variable_Numeric(variableId, FuncMd5.HashParam(variableId.ToString(), StringDecoder.eo(194)), licHandle, string.Empty));
                if (!isGeneric(moduleName) && variableValue == uint.MaxValue)
                {
                    return StringDecoder.eo(5580);
                }

                cmd = new SqlCommand();

                // The module name is joined straight into the query text, and the result set
                // supplies the stored serial and signature for that module.
                cmd.CommandText = StringDecoder.eo(5629) + moduleName + StringDecoder.eo(5698);
                cmd.CommandType = CommandType.Text;
                cmd.Connection = Conn;

                registryData = new DataSet();
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);

                adapter.Fill(registryData);

                // When no row is found, both values stay empty, and an empty registrySerial later
                // selects the first-registration branch.
                if (registryData.Tables.Count > 0 && registryData.Tables[0].Rows.Count > 0)
                {
                    registrySerial = registryData.Tables[0].Rows[0][StringDecoder.eo(5700)].ToString().Trim();
                    registrySignature = registryData.Tables[0].Rows[0][StringDecoder.eo(5711)].ToString().Trim();

                    // If a row exists but its serial is blank, non-generic modules stop here.
                    if (!isGeneric(moduleName) && registrySerial.Trim() == "")
                    {
                        return StringDecoder.eo(5721);
                    }
                }
                else
                {
                    registrySerial = string.Empty;
                    registrySignature = string.Empty;
                }

                registryData = null;

                // connectionIp is the upper-cased server taken from ConnBase. A result that begins
                // with the eo(188) marker is returned as the message itself.
                connectionIp = BuscaIpConnString(ConnBase).ToUpper();
                if (!isGeneric(moduleName) && connectionIp.Substring(0, 5).Equals(StringDecoder.eo(188)))
                {
                    return connectionIp;
                }

                // sPrivateKeyType is the expected serial, a hash of server, code, company
                // signature and keyPrefixed. A stored serial must match it for non-generic
                // modules.
                sPrivateKeyType = FuncMd5.HashParam(connectionIp, code.Trim(), companySignature.Trim(), keyPrefixed);

                if (registrySerial != "")
                {
                    if (!isGeneric(moduleName) && registrySerial != sPrivateKeyType)
                    {
                        return StringDecoder.eo(5757) + registrySignature;
                    }
                }

                // For non-generic modules, finalHash always equals sPrivateKeyType: either the
                // stored serial was empty, or it already matched. Only generic modules can carry a
                // different stored serial here.
                finalHash = registrySerial.Trim() == "" ? sPrivateKeyType : registrySerial;
                sPublicKeyType = FuncMd5.HashParam(finalHash, hashText, keyPrefixedAlt, hashSeed);

                // registerIp is derived from ConnBase in the same way as connectionIp and passes
                // the same prefix check.
                registerIp = BuscaIpConnString(ConnBase).ToUpper();
                if (!isGeneric(moduleName) && registerIp.Substring(0, 5).Equals(StringDecoder.eo(188)))
                {
                    return registerIp;
                }

                // idregisterType hashes the module, registryValue and the server with keyPrefixed,
                // and is written alongside them in the statement below.
                idregisterType = FuncMd5.HashParam(moduleName, registryValue.ToString(), registerIp, keyPrefixed);

                cmd = null;
                registryData = null;
                cmd = new SqlCommand();
                // The registration statement is built by joining terminalName, server, module,
                // registryValue and idregisterType into the text. It runs before
                // QueryVariableValue, so the record is written even if that later check fails.
                cmd.CommandText = string.Concat(new string[]
                {
                    StringDecoder.eo(5877), terminalName,
                    StringDecoder.eo(5940), registerIp,
                    StringDecoder.eo(5962), moduleName,
                    StringDecoder.eo(5982), registryValue.ToString(),
                    StringDecoder.eo(6088), terminalName,
                    StringDecoder.eo(2257), moduleName,
                    StringDecoder.eo(2257), registerIp,
                    StringDecoder.eo(2257), idregisterType,
                    StringDecoder.eo(4227)
                });
                cmd.CommandType = CommandType.Text;
                cmd.Connection = Conn;
                cmd.ExecuteNonQuery();

                // QueryVariableValue compares the module's stored variables against moduleNumber,
                // registryValue, registrySerial and variableValue. Any result other than the
                // success marker ends the method for non-generic modules.
                variableResult = QueryVariableValue(moduleName, variables, moduleNumber, registryValue, registrySerial, keyPrefixed, variableValue);
                if (!isGeneric(moduleName) && variableResult != StringDecoder.eo(194))
                {
                    return variableResult;
                }

                cmd = null;
                registryData = null;
                // Retorno gets its only non-empty value here. Any return or exception before this
                // point leaves the caller with an empty string or a message.
                Retorno = FuncMd5.HashParam(keyPrefixed, hashText, StringDecoder.eo(3564));

                // On the first registration, the scalar query looks for a server already bound to
                // the module. A non-empty value that differs from connectionIp is rejected;
                // ExecuteScalar gives null for no rows, and DBNull prints as empty.
                if (registrySerial == "")
                {
                    cmd = null;
                    registryData = null;
                    cmd = new SqlCommand();
                    cmd.CommandText = StringDecoder.eo(6091) + moduleName + StringDecoder.eo(5698);
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = Conn;
                    object scalarResult = cmd.ExecuteScalar();

                    if (scalarResult != null && !string.IsNullOrEmpty(scalarResult.ToString()))
                    {
                        if (!isGeneric(moduleName) && !scalarResult.ToString().Trim().Equals(connectionIp))
                        {
                            return StringDecoder.eo(6168) + scalarResult.ToString().Trim();
                        }
                    }
                    else
                    {
                        cmd = null;
                        registryData = null;
                        cmd = new SqlCommand();
                        // When nothing is bound, the stored procedure records module, server,
                        // connection server and sPrivateKeyType. The next call then finds a stored
                        // serial and takes the comparison path instead.
                        cmd.CommandText = StringDecoder.eo(6261);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Connection = Conn;
                        cmd.Parameters.Add(new SqlParameter(StringDecoder.eo(6277), (object)StringDecoder.eo(3504)));
                        cmd.Parameters.Add(new SqlParameter(StringDecoder.eo(6282), (object)moduleName));
                        cmd.Parameters.Add(new SqlParameter(StringDecoder.eo(6293), (object)servidor.ToUpper()));
                        cmd.Parameters.Add(new SqlParameter(StringDecoder.eo(6302), (object)connectionIp.ToUpper()));
                        cmd.Parameters.Add(new SqlParameter(StringDecoder.eo(5700), (object)sPrivateKeyType));
                        cmd.ExecuteNonQuery();
                    }
                }

                // Sizes hashTable per module with the same name order as the variable mapping, for
                // example 23 rows for eo(5439) and 14 for eo(5509). Each row holds two columns.
                if (moduleName == StringDecoder.eo(5439))
                {
                    hashTable = new string[23, 2];
                }
                else if (moduleName == StringDecoder.eo(5452))
                {
                    hashTable = new string[23, 2];
                }
                else if (moduleName == StringDecoder.eo(5464))
                {
                    hashTable = new string[17, 2];
                }
                else if (moduleName == StringDecoder.eo(5471))
                {
                    hashTable = new string[23, 2];
                }
                else if (moduleName == StringDecoder.eo(5479))
                {
                    hashTable = new string[17, 2];
                }
                else if (moduleName == StringDecoder.eo(5483))
                {
                    hashTable = new string[15, 2];
                }
                else if (moduleName == StringDecoder.eo(5493))
                {
                    hashTable = new string[17, 2];
                }
                else if (moduleName == StringDecoder.eo(5502))
                {
                    hashTable = new string[16, 2];
                }
                else if (moduleName == StringDecoder.eo(5509))
                {
                    hashTable = new string[14, 2];
                }
                else
                {
                    return StringDecoder.eo(5517);
                }

                // FillVariableMatrix fills the shared rows first; a module-specific loader then
                // adds its own rows, and either step returning false aborts with its message.
                if (this.FillVariableMatrix(hashTable, licHandle) == false)
                {
                    return StringDecoder.eo(6312);
                }

                if (moduleName == StringDecoder.eo(5439))
                {
                    if (LoadConfigMatrix(hashTable, licHandle) == false)
                    {
                        return StringDecoder.eo(6355);
                    }
                }
                else if (moduleName == StringDecoder.eo(5452))
                {
                    if (LoadPrimaryParams(hashTable, licHandle) == false)
                    {
                        return StringDecoder.eo(6415);
                    }
                }
                else if (moduleName == StringDecoder.eo(5464))
                {
                    if (LoadTertiaryParams(hashTable, licHandle) == false)
                    {
                        return StringDecoder.eo(6474);
                    }
                }
                else if (moduleName == StringDecoder.eo(5471))
                {
                    if (LoadSecondaryParams(hashTable, licHandle) == false)
                    {
                        return StringDecoder.eo(6528);
                    }
                }
                else if (moduleName == StringDecoder.eo(5479))
                {
                    if (LoadQuinaryParams(hashTable, licHandle) == false)
                    {
                        return StringDecoder.eo(6583);
                    }
                }
                else if (moduleName == StringDecoder.eo(5483))
                {
                    if (FillSecondaryConfig(hashTable, licHandle) == false)
                    {
                        return StringDecoder.eo(6634);
                    }
                }
                else if (moduleName == StringDecoder.eo(5493))
                {
                    if (LoadQuaternaryParams(hashTable, licHandle) == false)
                    {
                        return StringDecoder.eo(6691);
                    }
                }
                else if (moduleName == StringDecoder.eo(5502))
                {
                    if (FillPrimaryConfig(hashTable, licHandle) == false)
                    {
                        return StringDecoder.eo(6747);
                    }
                }
                else if (moduleName == StringDecoder.eo(5509))
                {
                    if (FillTertiaryConfig(hashTable, licHandle) == false)
                    {
                        return StringDecoder.eo(6801);
                    }
                }
                else
                {
                    return StringDecoder.eo(5517);
                }

                // cxNumber is the second-to-last row. For a 23-row table, GetUpperBound(0) is 22,
                // so row 21 receives the index and the hash, and row 22 is left to the loaders.
                int cxNumber = hashTable.GetUpperBound(0) - 1;

                hashTable[cxNumber, 0] = cxNumber.ToString();

                // The check value hashes module, application, terminal and registryValue, each
                // wrapped in the same fixed opening text and its own closing text.
                hashTable[cxNumber, 1] = FuncMd5.HashParam(StringDecoder.eo(3604) + moduleName.Trim() + StringDecoder.eo(6856), StringDecoder.eo(3604) + applicationName + StringDecoder.eo(6861), StringDecoder.eo(3604) + terminalName + StringDecoder.eo(6866), StringDecoder.eo(3604) + registryValue.ToString() + StringDecoder.eo(6871));
                // Clone hands the caller its own array; hashTable still holds the original in the
                // shared field.
                resultMatrix = (string[,])hashTable.Clone();
            }
            catch
            {

            }


            // Reached after success or after the catch. Fields are cleared here, while Retorno
            // keeps whatever was assigned before the exit.
            FuncMd5 = null;
            cmd = null;
            registryData = null;
            return Retorno;
        }
        #endregion

        #region "SetRepair"
        /// <summary>
        /// Asks the license server for a license. The result is the decoded success marker on
        /// status 0, otherwise a message that carries the last status or the exception text.
        /// Standalone mode delegates to ConectarNoLocal with the same address.
        /// </summary>
        public string Conectar(string Param2)
        {
            string ret = default(string);
            uint statusSentinel = 0;

            if (ZImpKey.logActivo) ZImpKey.InsertLog(logSource, logCategory, logDetail, StringDecoder.eo(6876));

            try
            {
                var ip = getIp();

                if (ZImpKey.standAloneMode == false)
                {

                    // A non-zero result from ContactSentinelServer ends the call before any
                    // license request is made.
                    var connList = this.ContactSentinelServer(ip.Trim());

                    if (connList != 0)
                    {
                        return StringDecoder.eo(6920);
                    }

                    // Up to ten requests are made one after another; the first status of 0 returns
                    // success, and after ten failures the last status is reported.
                    for (var i = 1; i <= 10; i++)
                    {

                        if (ZImpKey.logActivo) ZImpKey.InsertLog(logSource, logCategory, logDetail, StringDecoder.eo(6938));

                        statusSentinel = sentinelKey.SFNTGetLicense(3829226405u, licenseInfo.SOFTWARE_KEY, 38941u, 32u);

                        if (statusSentinel == 0)
                        {
                            return StringDecoder.eo(194);
                        }
                    }

                    ret = StringDecoder.eo(7009) + statusSentinel.ToString();

                }
                else
                {
                    // Standalone mode uses the address from getIp as the server to contact.
                    ret = ConectarNoLocal(ip);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from getIp, becomes the prefixed message with
                // ex.Message, so callers always receive a string.
                ret = StringDecoder.eo(7070) + ex.Message;
            }

            return ret;
        }

        /// <summary>
        /// Does the same server contact and ten-attempt request as Conectar, but against the given
        /// address and with 64u as the last request argument instead of 32u.
        /// </summary>
        public string ConectarNoLocal(string Param2)
        {
            string ret = default(string);
            uint statusSentinel = 0;

            try
            {
                int connList = this.ContactSentinelServer(Param2);
                if (connList != 0)
                {
                    return StringDecoder.eo(6920);
                }

                // The do-while counts i from 1 and stops once it passes 10, so the request runs
                // exactly ten times unless one succeeds.
                int i = 1;
                do
                {

                    statusSentinel = sentinelKey.SFNTGetLicense(3829226405u, licenseInfo.SOFTWARE_KEY, 38941u, 64u);
                    if (statusSentinel == 0)
                    {
                        return StringDecoder.eo(194);
                    }

                    i = i + 1;
                }
                while (!(i > 10));

                // After ten failures the shared initialized flag is set before the failure text is
                // returned. ValidateLicense then resets it according to whether the XML store
                // exists.
                initialized = true;
                ret = StringDecoder.eo(7122) + statusSentinel.ToString();

            }
            catch (System.Exception ex)
            {
                ret = StringDecoder.eo(7070) + ex.Message;
            }

            return ret;

        }

        #endregion
    }
}
