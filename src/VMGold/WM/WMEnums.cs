/*
 * Declares named constants used across the module: lookup kinds, entry modes, statuses, alert and
 * transaction types, and import and export options. Most enums are byte-based with explicit values
 * starting at 1, so their default value 0 matches no member. Apart from the two lookup enums, only
 * WMEditionType, WMDataDownloadType, FilterOperator and WMECSType define a 0 member.
 */
using System;

namespace Bralerio.Shared.VMGold.WM
{
    /// <summary>
    /// Members have no explicit values, so Customers is 0 and each later member is one more;
    /// PPFAccountNumber is 51. Inserting or reordering members shifts every value after that point.
    /// </summary>
    public enum WMLookUpType
    {
        Customers,
        NSEScrip,
        BSEScrip,
        Brokers,
        DematAccounts,
        BankAccounts,
        AccountPolicies,
        PolicyDetails,
        PolicyAccounts,
        AssetType,
        AssetClass,
        AccountFundFolios,
        CreditCard,
        FolioClosingBalanceUnits,
        ContentType,
        CashInflowTypes,
        AccountFolios,
        BillPayments,
        AreaUnits,
        SIPAccounts,
        GoldPurity,
        SilverPurity,
        AreaUnitStatus,
        AssetAreaUnits,
        PreviousPolicyNo,
        ProductSections,
        MFFolios,
        MFSelectedAccountFolios,
        Groups,
        AlertsStatus,
        CustomersWithGroup,
        ImportMappedApplications,
        ProdCashFlowRuleName,
        AssetAllocationModel,
        RiskAppetite,
        QuotationList,
        RiskAProfile,
        RiskAProfileData,
        MFAllFunds,
        MFAMCDetails,
        MF_DividendOptions,
        CN_Brokers,
        GroupsHavingMembers,
        ImportMagicApplications,
        Customers_Import,
        FundType,
        UTLumpSumBonuPerc,
        Term,
        PPFAccounts,
        NLPolicyMemberWise,
        STInvestorNameCompanyWise,
        PPFAccountNumber

    }

    /// <summary>
    /// Implicitly numbered from 0 on a byte base, so Country is 0 and Salutation is 34; the byte
    /// base limits the enum to 256 distinct values.
    /// </summary>
    public enum CommonLookUpType : byte
    {
        Country,
        States,
        InvestmentTypes,
        InstallmentFrequency,
        TermUnit,
        CompoundingMode,
        PaymentMode,
        InterestOption,
        AccountTypes,
        PremiumModes,
        Insurer,
        InsuranceProducts,
        PolicyStatus,
        InvestmentStatus,
        InvestmentWithdrawalType,
        AMC,
        Fund,
        MFTransactionType,
        PeriodUnits,
        FundLatestNAV,
        Frequency,
        NLInsurer,
        NLPlans,
        STTransactionTypes,
        DebitCardType,
        CreditCardType,
        CreditCardCategory,
        Days,
        Months,
        NLInsurerPlans,
        NLProductTypes,
        Products,
        STScrips,
        ECSBillCategories,
        Salutation
    }

    /// <summary>
    /// Starts at 1, so default(DateDiffType) is 0 and names no unit.
    /// </summary>
    public enum DateDiffType : byte
    {
        Days = 1,
        Months = 2,
        Years = 3
    }

    /// <summary>
    /// None = 0 is the default value. Consultant_Node takes 4, after Standard, rather than a value
    /// next to Consultant.
    /// </summary>
    public enum WMEditionType : byte
    {
        None = 0,
        Consultant = 1,
        Professional = 2,
        Standard = 3,
        Consultant_Node = 4
    }

    /// <summary>
    /// The four entry-mode enums share Manual = 1 and AgentData = 5, so those numbers mean the same
    /// mode in each. Values 2–4 appear only in WM_MFTranEntryMode.
    /// </summary>
    public enum WM_LIPolicyEntryMode : byte
    {
        Manual = 1,
        AgentData = 5
    }

    public enum WM_FIEntryMode : byte
    {
        Manual = 1,
        AgentData = 5
    }

    public enum WM_MFTranEntryMode : byte
    {
        Manual = 1,
        Import = 2,
        Automatic = 3,
        FundzMagicImport = 4,
        AgentData = 5
    }

    public enum WM_PPFEntryMode : byte
    {
        Manual = 1,
        AgentData = 5
    }

    public enum WMAlertStatus : byte
    {
        Pending = 1,
        Dismissed = 2,
        Completed = 3,
        Snooze = 4
    }

    /// <summary>
    /// Alert values 1–19 are grouped by product, except that PPF_Maturity = 18 sits between the two
    /// ECS plan master entries.
    /// </summary>
    public enum WMAlertTypes : byte
    {
        //For Life Policy
        LifePolicy_PremiumDue = 1,
        LifePolicy_CashInflow = 2,
        LifePolicy_AnnuityInflow = 3,
        LifePolicy_PolicyMatured = 4,
        LifePolicy_ECSExpiry = 5,

        //For Non Life Policy
        NonLife_PolicyRenewal = 6,
        NonLife_ClaimFollowUpDate = 7,

        //For Real Estate
        RealEstate_LeaseExpiry = 8,  

        //For Mutual Fund
        MutualFund_SipDue = 9,
        MutualFund_SipExpiry = 10,
        MutualFund_SipECSExpiry = 11, 
        MutualFund_FundMaturity = 12, 
        MutualFund_ELSSMaturity = 13,            

        //For Fixed Income
        FixedIncome_InstalmentDue = 14,
        FixedIncome_ECSExpiry = 15,
        FixedIncome_Maturity = 16,

		//For ECS Plan Master
		ESCPlanMaster_ECSDue = 17,
        PPF_Maturity = 18,
		ESCPlanMaster_ECSExpiry = 19, 

        /// <summary>
        /// Person-based alerts start at 101, apart from the product alert values 1–19.
        /// </summary>
        Birthdays = 101,
        Anniversaries = 102

    }

    public enum SITranType : byte
    {
        Deposit = 1,
        Withrawal = 2,
        Interest = 3
    }

    public enum MagicPlanDreamzOption : byte
    {
        LumpSum = 1,
        RegularIncome = 2
    }

    /// <summary>
    /// Mutual fund downloads use 1–4 and stock-price downloads 11–12; None = 0 is the default.
    /// </summary>
    public enum WMDataDownloadType : byte
    {
        None = 0,
        MFAMCsAndFunds = 1,
        MFFundReturns = 2,
        MFDividendsAndBonuses = 3,
        MFNAVs = 4,
        NSEStockPrices = 11,
        BSEStockPrices = 12
    }

    /// <summary>
    /// Values 1–3 and 5 carry the same names as in WMImportApplicationType, but 4 is VMGSys here
    /// and FundzMagic there, so a cast between the two changes meaning at 4.
    /// </summary>
    public enum DataSourceKeys : byte
    {
        VMPro = 1,
        VMPro_NonLife = 2,
        VMPro_SmallSavings = 3,
        VMGSys = 4,
        InsureMagic = 5
    }

    /// <summary>
    /// Numbered 1–8; CommonLookUpType.PolicyStatus is a member of a different enum and shares only
    /// the name.
    /// </summary>
    public enum PolicyStatus : byte
    {
        InForce = 1,
        ReducedPaidup = 2,
        FullyPaidup = 3,
        Lapsed = 4,
        Surrendered = 5,
        Matured = 6,
        DeathClaim = 7,
        RecordOnly = 8
    }

    /// <summary>
    /// Unlike its neighbours, this enum keeps the default int base; its values run 1–12.
    /// </summary>
    public enum ProductCategory
    {
        Endowment = 1,
        Savings = 2,
        Protection = 3,
        Term = 4,
        Rural = 5,
        Health = 6,
        Pension = 7,
        Retirement = 8,
        WholeLife = 9,
        MoneyBack = 10,
        ChildPlan = 11,
        ULIP = 12
    }

    public enum HoldingType : byte
    {
        Single = 1,
        Joint = 2
    }

    public enum WMImportApplicationType : byte
    {
        VMPro_LIC = 1,
        VMPro_NonLife = 2,
        VMPro_SmallSavings = 3,
        FundzMagic = 4,
        InsureMagic = 5,
        AgentData = 6
    }

    /// <summary>
    /// Criteria run from PANAndDOB at 1 down to Name alone at 5.
    /// </summary>
    public enum WMImportAutoMappCriteria : byte
    {
        PANAndDOB = 1,
        PAN = 2,
        NameAndDOB = 3,
        NameAndMobile = 4,
        Name = 5
    }

    /// <summary>
    /// Create, alter and drop each list table, view, procedure and constraint in the same order, so
    /// Alter = Create + 4 and Drop = Create + 8 for the same object. Record operations follow at
    /// 13–15 and AddColumn at 16.
    /// </summary>
    public enum WMScriptType : byte
    {
        CreateTable = 1,
        CreateView = 2,
        CreateProcedure = 3,
        CreateConstraint = 4,
        AlterTable = 5,
        AlterView = 6,
        AlterProcedure = 7,
        AlterConstraint = 8,
        DropTable = 9,
        DropView = 10,
        DropProcedure = 11,
        DropConstraint = 12,
        InsertRecord= 13,
        UpdateRecord = 14,
        DeleteRecord = 15,
        AddColumn = 16
    }

    /// <summary>
    /// Starts at 0, so an unset FilterOperator means EqualTo.
    /// </summary>
    public enum FilterOperator : byte
    {
        EqualTo = 0,
        NotEqualTo = 1,
        GreaterThan = 2,
        GreaterThanOrEqualTo = 3,
        LessThan = 4,
        LessThanOrEqualTo = 5,
        StartsWith = 6,
        EndsWith = 7,
        Contains = 8
    }

    public enum ExchangeType : byte
    {
        NSE = 1,
        BSE = 2
    }

    /// <summary>
    /// The fifteen specific types occupy 1–15, and All is 16, after them rather than at 0.
    /// </summary>
    public enum WM_MFTransactionType : byte
    {
        InitialPurchase = 1,
        Purchase = 2,
        SIP = 3,
        DividendReinvestment = 4,
        BonusUnits = 5,
        SwitchIn = 6,
        STPIn = 7,
        InwardAdjustment = 8,
        Redemption = 9,
        SystematicWithdrawal = 10,
        DividendPayout = 11,
        SwitchOut = 12,
        STPOut = 13,
        OutwardAdjustment = 14,
        DividendSweep = 15,
        All = 16
    }

    /// <summary>
    /// None is 4, not 0, so default(WM_MFDividendOption) is 0 and is not None.
    /// </summary>
    public enum WM_MFDividendOption : byte
    {
        Reinvestment = 1,
        Payout = 2,
        Sweep = 3,
        None = 4
    }

    /// <summary>
    /// The same names take different numbers in WMDEMasterDetail: PremiumDeposit is 1 here and 2
    /// there, PPFAccount 4 and 7. Values therefore cannot be cast between the two enums.
    /// </summary>
    public enum WMDEMaster : byte
    {
        PremiumDeposit = 1,
        Stocks = 2,
        DematAccount = 3,
        PPFAccount = 4,
        Bullion = 5,
        PPFTransaction = 6
    }

    public enum WMDEMasterDetail : byte
    {
        PolicyMasterDetail = 1,
        PremiumDeposit = 2,
        NLPolicy = 3,
        FixedTerm = 4,
        BullionSale = 5,
        Stock = 6,
        PPFAccount = 7,
        PPFTransaction = 8,
        BullionTransaction = 9,
        InvestmentScheme = 10
    }

    public enum Category : byte
    {
        MutualFund = 1,
        Policy = 2,
        FixedIncomeInvestment = 3
    }

    /// <summary>
    /// Values skip 3 because Fixed_Income is 4. There is no Flags attribute, so 3 and any bitwise
    /// combinations name no member.
    /// </summary>
    public enum WMECSType
    {
        Other = 0,
        Premium_Posting = 1,
        Mutual_Fund = 2,
        Fixed_Income = 4
    }

    /// <summary>
    /// PPF is 2 here but 3 in TableSummaryViewFormType, so the two form-type enums are not
    /// interchangeable.
    /// </summary>
    public enum TableViewFormType : byte
    {
        Accounts = 1,
        PPF = 2,
        PaymentBrowser = 3,
        PaymentReconcilation = 4,
        Groups = 5,
        MagicPlanDreamz = 6
    }

    public enum TableSummaryViewFormType : byte
    {
        SmallSavings = 1,
        LIPolicy = 2,
        PPF = 3,
        PremiumDeposit = 4,
        Assets = 5,
        MFTransaction = 6,
        MFSIP = 7,
        Stocks = 8,
        AssetRealEstate = 9,
        Bullion = 10,
        NLPolicy = 11,
        ECS = 12
    }

    public enum LoadAnotherFormType : byte
    {
        ForSave = 1,
        ForCombo = 2
    }

    /// <summary>
    /// Payment modes run 1–8, with Other last at 8; 0 is not a mode.
    /// </summary>
    public enum WMPaymentModes : byte
    {
      Cheque = 1,
      Cash = 2,
      CreditCard = 3,
      ECS = 4,
      NetBanking = 5,
      DebitCard = 6,
      BankTransfer = 7,
      Other = 8
    }

    public enum WMDocumentsType : byte
    {
      LifePolicy = 1,
      LifePremiumPosting = 2,
      NonLifePolicy = 3,
      MutualFund = 4,
      Stocks = 5,
      PPF = 6,
      FixedIncome = 7,
      RealEstate = 8,
      Bullions = 9
    }

    public enum WMREOtherAssets : byte
    {
      STPortfolioValuation = 1,
      STLedger = 2,
      FixedTermInvestment = 3,
      FixedTermMaturity = 4,
      PPFPassbook = 5,
      PPFChallan = 6,
      PPFMaturity = 7, 
      PortFolioReport = 8, 
      NLRenewalList = 9, 
      BullionValuation = 10, 
      PortfolioEventList = 11,
      OutstandingEventList = 12, 
      StockCapitalGains = 13, 
      PMS = 14
    }

    public enum WMPresSale : byte
    {
      MagicPlanDreamz = 1
    }

    /// <summary>
    /// Numbered 1–18; the postal time deposits take 3–6 in increasing order of term.
    /// </summary>
    public enum FIInvestmentType : byte
    {
      NSC = 1,
      KVP = 2,
      PostalTimeDeposit1Yr = 3,
      PostalTimeDeposit2Yrs = 4,
      PostalTimeDeposit3Yrs = 5,
      PostalTimeDeposit5yrs = 6,
      PostalRD = 7,
      PostalMIS = 8,
      PostalSCSS = 9,
      BankFDTaxSaving = 10,
      BankFD = 11,
      BankRD = 12,
      BondsTaxSavings = 13,
      Bonds = 14,
      Debentures = 15,
      OtherFD = 16,
      OtherRD = 17,
      CompanyFD = 18
    }

    public enum WM_ImpoDataMapp_Type : byte
    {
        AMC =1,
        Fund= 2,
        TransactionType=3,
        Broker=4,
        Customer=5
    }

    /// <summary>
    /// Three outcomes numbered 1–3, with IsCompatible between the lesser-version and
    /// greater-version cases.
    /// </summary>
    public enum Import_VersionCheck_Status : byte
    {
        Version_Less = 1,
        IsCompatible = 2,
        Version_Greater = 3
    }

    /// <summary>
    /// Declared on sbyte so that NoRecordFound can hold -1, which a byte base could not store.
    /// </summary>
    public enum Import_Webservice_Response_Status : sbyte
    {
        NoRecordFound = -1,
        UpdatesFound = 1,
        NewVersionAvailable = 2
    }

    public enum WM_Export_Type : byte
    {
        Account_Wise = 1,
        Group_Wise = 2
    }

    /// <summary>
    /// Which folder setting Client reads: ApplicationFolder or ServerFolder.
    /// </summary>
    public enum LicenseType : byte
    {
        /// <summary>
        /// Application is 1 and Server is 2, so default(LicenseType), 0, names neither folder
        /// setting.
        /// </summary>
        Application = 1,
        Server = 2
    }
}
