/*
 * Reads and writes the program's encrypted data files (master-data import, time export). The
 * DataSet is written as XML with its schema, encrypted with AES under a key derived from the
 * password (PBKDF2) and sealed with an HMAC-SHA256. File layout: salt (16) | IV (16) | cipher
 * text | HMAC over all before it (32). A wrong password or a changed file makes GetDataSet throw.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;

namespace Torderel.Privomex.SfnVorerfassung
{
	public static class Verschlusselung
	{
		private const int SaltLaenge = 16;
		private const int IvLaenge = 16;
		private const int MacLaenge = 32;
		private const int Iterationen = 10000;

		/// <summary>
		/// Decrypts the file and returns the DataSet with the schema stored in it.
		/// </summary>
		public static DataSet GetDataSet(string file, string password)
		{
			byte[] daten = File.ReadAllBytes(file);

			byte[] salt = new byte[SaltLaenge];
			Buffer.BlockCopy(daten, 0, salt, 0, SaltLaenge);
			byte[] aesKey, macKey;
			LeiteSchluesselAb(password, salt, out aesKey, out macKey);

			int macStart = daten.Length - MacLaenge;
			byte[] mac;
			using (HMACSHA256 hmac = new HMACSHA256(macKey))
			{
				mac = hmac.ComputeHash(daten, 0, macStart);
			}
			int unterschied = 0;
			for (int i = 0; i < MacLaenge; i++)
				unterschied |= mac[i] ^ daten[macStart + i];
			if (unterschied != 0)
				throw new CryptographicException("Falsches Passwort oder veränderte Datei.");

			byte[] iv = new byte[IvLaenge];
			Buffer.BlockCopy(daten, SaltLaenge, iv, 0, IvLaenge);
			using (Aes aes = Aes.Create())
			using (ICryptoTransform decryptor = aes.CreateDecryptor(aesKey, iv))
			using (MemoryStream ms = new MemoryStream(daten, SaltLaenge + IvLaenge, macStart - SaltLaenge - IvLaenge))
			using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
			{
				DataSet ds = new DataSet();
				ds.ReadXml(cs, XmlReadMode.ReadSchema);
				return ds;
			}
		}

		/// <summary>
		/// Writes the DataSet with its schema, encrypted with the password, to the file.
		/// </summary>
		public static void SetDataSet(string file, DataSet ds, string password)
		{
			byte[] xml;
			using (MemoryStream ms = new MemoryStream())
			{
				ds.WriteXml(ms, XmlWriteMode.WriteSchema);
				xml = ms.ToArray();
			}

			byte[] salt = new byte[SaltLaenge];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				rng.GetBytes(salt);
			}
			byte[] aesKey, macKey;
			LeiteSchluesselAb(password, salt, out aesKey, out macKey);

			using (MemoryStream ausgabe = new MemoryStream())
			{
				ausgabe.Write(salt, 0, SaltLaenge);
				using (Aes aes = Aes.Create())
				{
					aes.GenerateIV();
					ausgabe.Write(aes.IV, 0, IvLaenge);
					using (ICryptoTransform encryptor = aes.CreateEncryptor(aesKey, aes.IV))
					{
						byte[] verschluesselt = encryptor.TransformFinalBlock(xml, 0, xml.Length);
						ausgabe.Write(verschluesselt, 0, verschluesselt.Length);
					}
				}
				using (HMACSHA256 hmac = new HMACSHA256(macKey))
				{
					byte[] mac = hmac.ComputeHash(ausgabe.GetBuffer(), 0, (int)ausgabe.Length);
					ausgabe.Write(mac, 0, MacLaenge);
				}
				File.WriteAllBytes(file, ausgabe.ToArray());
			}
		}

		/// <summary>
		/// Derives separate keys for AES and for the HMAC from the password and the salt.
		/// </summary>
		private static void LeiteSchluesselAb(string password, byte[] salt, out byte[] aesKey, out byte[] macKey)
		{
			using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, Iterationen))
			{
				aesKey = pbkdf2.GetBytes(32);
				macKey = pbkdf2.GetBytes(32);
			}
		}
	}
}
