/*
 * Holds the data of one product key: database-mapped fields such as ID, dates, level and validity,
 * plus activation details. The product key helper serializes an instance to JSON and encrypts it,
 * and turns decrypted JSON back into one. Members marked JsonIgnore never travel inside a key.
 * Several getters fill in missing values for display: an empty string reads as "---", a missing
 * count as 0 and a missing lock as false.
 */
using System;
using System.Security.Cryptography;
using Newtonsoft.Json;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;


namespace Bridelor.Core
{
	/// <summary>
	/// Data of a Bridelor Studio product key.
	/// </summary>
	public class BridelorCreatorProductKeyData
	{
		private string creator;
		private string activationVersion;
		private string errorText;
		private string licensedTo;
		private string encryptedKeyData;
		/// <summary>
		/// Null until set; the ActivationCount getter reads null as 0.
		/// </summary>
		private int? activationCount;
		private bool? activationLock;

#region UI Database bounded properties

		/// <summary>
		/// Unique identifier
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		public string Subject { get; set; }

		public DateTime StartDate { get; set; }

		public DateTime ExpirationDate { get; set; }

		public BridelorCreatorProductKeyLevel Level { get; set; }

		public string VersionValidTo { get; set; }

		public bool Permanent { get; set; }

		public bool ComesFromCtrlX { get; set; }

#endregion

#region Activation Counter
		public string LicensedTo
		{
			get { return licensedTo; }
			set
			{
				licensedTo = value;
			}
		}

		/// <summary>
		/// Left out of the JSON that the helper encrypts, so it never travels inside a key.
		/// </summary>
		[JsonIgnore]
		public string EncryptedKeyData
		{
			get
			{
				// Null or empty reads as "---", so a caller cannot tell an unset value from one
				// set to "---".
				if (string.IsNullOrEmpty(encryptedKeyData))
				{
					return "---";
				}
				else
				{
					return encryptedKeyData;
				}
			}
			set
			{
				encryptedKeyData = value;
			}
		}

		[JsonIgnore]
		public string ErrorText
		{
			get
			{
				// DecryptProductKey fills this with the exception message when decryption or
				// parsing fails.
				if (string.IsNullOrEmpty(errorText))
				{
					return "---";
				}
				else
				{
					return errorText;
				}
			}
			set
			{
				errorText = value;
			}
		}

		[JsonIgnore]
		public string Creator
		{
			get
			{
				if (string.IsNullOrEmpty(creator))
				{
					return "---";
				}
				else
				{
					return creator;
				}
			}
			set
			{
				creator = value;
			}
		}

		[JsonIgnore]
		public DateTime? ActivationDate { get; set; }


		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		[JsonIgnore]
		public string ActivationDateString
		{
			get
			{
				if (ActivationDate.HasValue)
				{
					if (ActivationDate.HasValue)
					{
						// Day first, then month, year and 24-hour time.
						return ActivationDate.Value.ToString("dd.MM.yyyy HH:mm:ss");
					}
				}

				return "---";
			}
		}

		[JsonIgnore]
		public string ActivationVersion
		{
			get
			{
				if (string.IsNullOrEmpty(activationVersion))
				{
					return "---";
				}
				else
				{
					return activationVersion;
				}
			}
			set
			{
				activationVersion = value;
			}
		}

		[JsonIgnore]
		public int? ActivationCount
		{
			get
			{
				// Though typed int?, the getter never returns null: an unset count reads as 0.
				if (activationCount.HasValue)
				{
					return activationCount.Value;
				}
				else
				{
					return 0;
				}
			}
			set
			{
				activationCount = value;
			}
		}

		[JsonIgnore]
		public bool? ActivationLock
		{
			get
			{
				// Likewise an unset lock reads as false, never null.
				if (activationLock.HasValue)
				{
					return activationLock.Value;
				}
				else
				{
					return false;
				}
			}
			set
			{
				activationLock = value;
			}
		}

#endregion

	}
}
