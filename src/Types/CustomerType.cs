/*
 * Lists customer categories, stored as a byte and numbered 0 to 3.
 */
namespace Lantelin.Cloud.Core.Types;

public enum CustomerType : byte
{
	Företag,
	Privatperson,
	ICA_Butik,
	Partner
}
