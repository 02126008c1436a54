// Stand-in for the app store's billing service. A purchase always answers unpaid; only a test may
// set Paid.
using System;

public static class Billing
{
	public static bool Paid;

	public static bool Purchase (string product)
	{
		Console.WriteLine ("Billing: " + product + (Paid ? " paid" : " not paid"));
		return Paid;
	}
}
