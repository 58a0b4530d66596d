// Stand-in for SQL Server: the server side of integrated (Windows) logins. Mono's SqlClient logs in with
// SPNEGO through GSSAPI; with Debian's gss-ntlmssp this is NTLM, which needs no domain controller. The
// stand-in answers the client's NEGOTIATE with a CHALLENGE and then accepts the login without checking
// the answer (like the PostgreSQL trust login behind it).
using System;
using System.IO;
using System.Text;

namespace SqlServer
{
    static class Sspi
    {
        static readonly byte[] NtlmOid = { 0x06, 0x0A, 0x2B, 0x06, 0x01, 0x04, 0x01, 0x82, 0x37, 0x02, 0x02, 0x0A };

        /// <summary>The SPNEGO reply (negTokenResp, accept-incomplete) holding an NTLM CHALLENGE for the client's token.</summary>
        public static byte[] Challenge(byte[] clientToken)
        {
            int at = IndexOf(clientToken, Encoding.ASCII.GetBytes("NTLMSSP\0"));
            uint asked = at >= 0 ? BitConverter.ToUInt32(clientToken, at + 12) : 0;
            uint flags = (asked & 0xE20882B4u) | 0x00810001u;   // as asked, plus UNICODE, TARGET_INFO, TARGET_TYPE_DOMAIN
            var name = Encoding.Unicode.GetBytes("LOCAL");
            var info = new MemoryStream();
            var iw = new BinaryWriter(info);
            foreach (var (id, v) in new (ushort, byte[])[] { (2, name), (1, name), (4, name), (3, name), (7, BitConverter.GetBytes(DateTime.UtcNow.ToFileTimeUtc())), (0, new byte[0]) })
            { iw.Write(id); iw.Write((ushort)v.Length); iw.Write(v); }
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            int payload = 56;
            w.Write(Encoding.ASCII.GetBytes("NTLMSSP\0")); w.Write(2);
            w.Write((ushort)name.Length); w.Write((ushort)name.Length); w.Write(payload);
            w.Write(flags);
            var challenge = new byte[8]; new Random().NextBytes(challenge); w.Write(challenge);
            w.Write(0L);
            w.Write((ushort)info.Length); w.Write((ushort)info.Length); w.Write(payload + name.Length);
            w.Write(new byte[] { 10, 0, 0x63, 0x45, 0, 0, 0, 15 });
            w.Write(name); w.Write(info.ToArray());
            var ntlm = m.ToArray();
            var resp = Der(0x30, Cat(Der(0xA0, new byte[] { 0x0A, 0x01, 0x01 }), Der(0xA1, NtlmOid), Der(0xA2, Der(0x04, ntlm))));
            return Der(0xA1, resp);
        }

        static byte[] Cat(params byte[][] parts)
        {
            var m = new MemoryStream();
            foreach (var p in parts) m.Write(p, 0, p.Length);
            return m.ToArray();
        }

        static byte[] Der(byte tag, byte[] content)
        {
            int n = content.Length;
            byte[] len = n < 0x80 ? new[] { (byte)n } : n < 0x100 ? new byte[] { 0x81, (byte)n } : new byte[] { 0x82, (byte)(n >> 8), (byte)n };
            return Cat(new[] { tag }, len, content);
        }

        static int IndexOf(byte[] b, byte[] pat)
        {
            for (int i = 0; i + pat.Length <= b.Length; i++)
            {
                int j = 0;
                while (j < pat.Length && b[i + j] == pat[j]) j++;
                if (j == pat.Length) return i;
            }
            return -1;
        }
    }
}
