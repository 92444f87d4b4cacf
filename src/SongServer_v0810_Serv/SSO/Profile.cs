/*
 * Static shared storage: a growable list of profile names and three fixed section names.
 */
using System.Collections.Generic;

public class Profile
{
    public static List<string> ProfileList = new List<string>();

    public static string[] SystemSection = { "System", "State", "Color"};
}
