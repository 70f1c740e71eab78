/*
 * Lists the licenses that can be sold. Each value carries a License attribute with display name,
 * price and optional note, plus one or more Product attributes giving what it contains as product,
 * quantity and unit. Values are grouped by family in numeric ranges: 0 for the switchboard, the
 * 10s for cloud, 20 to 104 for mobile and shared data, and 120 to 122 for fax, SMS and Teams. Each
 * number is set explicitly, so moving a member does not change its value.
 */
namespace Lantelin.Cloud.Core.Types;

public enum LicenseType
{
	#region PBX License

	/// <summary>
	/// One license bundles three products: one PBX, one IVR and five queues, all for 299.
	/// </summary>
	[License("Butiksväxel med IVR och 5 köer", 299)]
	[Product(LicenseProduct.PBX, 1, "St")]
	[Product(LicenseProduct.IVR, 1, "St")]
	[Product(LicenseProduct.Queue, 5, "St")]
	Butiksväxel = 0,
	#endregion

	#region Cloud License
	[License("Cloud användarlicens", 49, "Inkl. mobil app")]
	[Product(LicenseProduct.Extension, 1, "St")]
	CloudUser = 10,

	[License("Cloud aviseringsfunktion", 19)]
	[Product(LicenseProduct.Announcement, 1, "St")]
	CloudButton = 11,

	[License("Cloud kombi licens", 79, "För anknytning med SIP och Mobil")]
	[Product(LicenseProduct.CombiExtension, 1, "St")]
	CloudCombiUser = 12,
	#endregion

	#region Mobile License
	[License("Lantelin Mobil Rörlig 1 GB", 69)]
	[Product(LicenseProduct.Data, 1, "GB")]
	Mobile1GB = 20,

	/// <summary>
	/// Every mobile tier from 2 GB up adds 2000 call minutes; the 1 GB tier carries data only.
	/// </summary>
	[License("Lantelin Mobil 2 GB", 99)]
	[Product(LicenseProduct.Data, 2, "GB")]
	[Product(LicenseProduct.CallMinutes, 2000, "Minuter")]
	MobileMEX2GB = 21,

	[License("Lantelin Mobil 3 GB", 229)]
	[Product(LicenseProduct.Data, 3, "GB")]
	[Product(LicenseProduct.CallMinutes, 2000, "Minuter")]
	MobileMEX3GB = 22,

	[License("Lantelin Mobil 20 GB", 299)]
	[Product(LicenseProduct.Data, 20, "GB")]
	[Product(LicenseProduct.CallMinutes, 2000, "Minuter")]
	MobileMEX20GB = 23,

	[License("Lantelin Mobil 60 GB", 399)]
	[Product(LicenseProduct.Data, 60, "GB")]
	[Product(LicenseProduct.CallMinutes, 2000, "Minuter")]
	MobileMEX60GB = 24,

	[License("Lantelin Mobil 100 GB", 499)]
	[Product(LicenseProduct.Data, 100, "GB")]
	[Product(LicenseProduct.CallMinutes, 2000, "Minuter")]
	MobileMEX100GB = 25,

	/// <summary>
	/// Unlike the sized tiers, this one has a quantity and a price of 0.
	/// </summary>
	[License("Delad Surf GB/Per användare", 0)]
	[Product(LicenseProduct.SharedData, 0, "GB")]
	SharedData = 85,
	/// <summary>
	/// The sized tiers cost 11 per GB from 25 GB (25 × 11 = 275) up to 1 TB (1000 × 11 = 11000).
	/// The 2 TB tier breaks that rule at 16000, which is 8 per GB.
	/// </summary>
	[License("Delad Surf 25 GB", 275)]
	[Product(LicenseProduct.SharedData, 25, "GB")]
	SharedData25GB = 90,
	[License("Delad Surf 50 GB", 550)]
	[Product(LicenseProduct.SharedData, 50, "GB")]
	SharedData50GB = 95,
	[License("Delad Surf 100 GB", 1100)]
	[Product(LicenseProduct.SharedData, 100, "GB")]
	SharedData100GB = 100,
	[License("Delad Surf 250 GB", 2750)]
	[Product(LicenseProduct.SharedData, 250, "GB")]
	SharedData250GB = 101,
	[License("Delad Surf 500 GB", 5500)]
	[Product(LicenseProduct.SharedData, 500, "GB")]
	SharedData500GB = 102,
	/// <summary>
	/// Quantity is counted in GB, so 1 TB is written as 1000.
	/// </summary>
	[License("Delad Surf 1 TB", 11000)]
	[Product(LicenseProduct.SharedData, 1000, "GB")]
	SharedData1TB = 103,
	[License("Delad Surf 2 TB", 16000)]
	[Product(LicenseProduct.SharedData, 2000, "GB")]
	SharedData2TB = 104,
	#endregion

	#region FaxLicenses
	[License("Lantelin Fax via Epost", 69)]
	[Product(LicenseProduct.FaxEmail, 1, "St")]
	FaxEmail = 120,
	#endregion

	#region SMSListener
	[License("Lantelin SMS via Epost", 199)]
	[Product(LicenseProduct.SMSEMail, 1, "St")]
	SMSEmail = 121,
	#endregion
	
	#region Teams 
	[License("Teams Direct Route", 199)]
	[Product(LicenseProduct.TeamsDirectRoute, 1, "St")]
	Teams = 122

	#endregion
}
