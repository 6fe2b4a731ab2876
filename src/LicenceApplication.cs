
/*
 * Numbers the licensed application editions and partner variants from 1 to 24, with Invalid placed
 * separately at 99.
 */
namespace Bralerio.Shared
{
    enum LicenceApplication
    {
        Life = 1,
        NonLife = 2,
        SmallSavings = 3,
        MutualFunds = 4,
        MutualFunds_Node = 5,
        MutualFunds_Laptop = 6,
        InsureMagic_Std = 7,
        InsureMagic_Std_Node = 8,
        InsureMagic_Pro = 9,
        InsureMagic_Pro_Node = 10, 
        InsureMagic_Plus = 11,
        InsureMagic_Plus_Node = 12,
        InsureMagic_Std_Laptop = 13,
        InsureMagic_Pro_Laptop = 14,
        InsureMagic_Plus_Laptop = 15,
        MutualFunds_Express = 16,
        WealthMagic_Std = 17,
        WealthMagic_Pro = 18,
        WealthMagic_Con = 19,
        MyNavigator = 20,
        SBIEureka = 21,
        RelianceLife = 22,
        HDFCLife = 23,
        BirlaSunLife = 24,
        /// <summary>
        /// Invalid sits at 99, outside the contiguous 1–24 range; default(LicenceApplication) is 0,
        /// which matches no member.
        /// </summary>
        Invalid = 99
    }
}
