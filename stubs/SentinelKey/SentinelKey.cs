// Stand-in for the Sentinel hardware licence key client (the device and its driver are not to be had).
// There is no key on this machine: every call answers a non-zero status, getLicHandle() is 0 and reads
// leave the caller's buffers zeroed. Nothing makes it succeed.
public class SentinelKey
{
    /// <summary>Status of every call: no key attached.</summary>
    public const uint SIN_LLAVE = 3u;

    public class SP_DATA_BUFFER
    {
        public byte[] Data = new byte[256];
    }

    public uint getLicHandle()
    {
        return 0u;
    }

    public uint SFNTGetLicense(uint devId, byte[] softwareKey, uint licId, uint flags)
    {
        return SIN_LLAVE;
    }

    public uint SFNTReleaseLicense()
    {
        return SIN_LLAVE;
    }

    public uint SFNTSetContactServer(byte[] serverName)
    {
        return SIN_LLAVE;
    }

    public uint SFNTReadString(uint cell, byte[] buffer, uint length)
    {
        System.Array.Clear(buffer, 0, (int)System.Math.Min(length, (uint)buffer.Length));
        return SIN_LLAVE;
    }

    public uint SFNTReadInteger(uint cell, out uint value)
    {
        value = 0u;
        return SIN_LLAVE;
    }

    public uint SFNTWriteString(uint cell, byte[] buffer, uint writePassword)
    {
        return SIN_LLAVE;
    }

    public uint SFNTWriteInteger(uint cell, uint value, uint writePassword)
    {
        return SIN_LLAVE;
    }
}
