/*
 * Holds the user-facing message texts as public string constants, grouped by screen area. The
 * hundreds part of each number marks the area, running from 10xx for common texts to 19xx for
 * other assets. Besides errors, the set includes success notes, link text and yes/no questions.
 * Because they are const, each value is copied into every assembly that reads it when that
 * assembly compiles, so a changed text here reaches callers only after they are rebuilt. The class
 * contains nothing but constants, so it is used through its type name.
 */
using System;

namespace Bralerio.Shared.VMGold.WM
{
	/// <summary>
	/// Summary description for ErrorMessages.
	/// </summary>
	public class ErrorMessages
	{
        //locking
        public  const string ERR_1001 = "The record has changed.\n\nDo you want to save the changes?";

        //common to all
        public  const string ERR_1002 = "Record saved successfully";
        public const string ERR_1003 = "Please select Payment mode.";
        /// <summary>
        /// ERR_1004 and ERR_1005 read as prompts for creating a bank account or credit card rather
        /// than as errors.
        /// </summary>
        public const string ERR_1004 = "Click here to create a new Bank Account";
        public const string ERR_1005 = "Click here to create a new Credit Card";
        /// <summary>
        /// ERR_1006 and ERR_1205 differ only by the word "first". Each is a separate constant, so
        /// editing one leaves the other unchanged.
        /// </summary>
        public const string ERR_1006 = "Please select Investor first.";
        public const string ERR_1007 = "Please select Accounts.";
        public const string ERR_1008 = "Record Deleted successfully.";
        
        //Individual Investor
        public const string ERR_1101 = "Enter valid Account Name";
        /// <summary>
        /// EMail 1 and EMail 2 are two separate address fields, and each has its own message.
        /// </summary>
        public const string ERR_1102 = "Enter valid EMail 1 Address.";
        public const string ERR_1103 = "Enter valid EMail 2 Address.";
        public const string ERR_1104 = "Please select the record(s) to be deleted.";

        //Precious Metals
        public const string ERR_1201 = "Enter valid date.";
        /// <summary>
        /// ERR_1202 and ERR_1203 bound the purchase payment date on both sides: it cannot be after
        /// today or before the purchase date.
        /// </summary>
        public const string ERR_1202 = "Purchase payment date cannot be greater than today's date.";
        public const string ERR_1203 = "Purchase payment date cannot be less than Purchase date.";
        public const string ERR_1204 = "Enter Purchase amount.";
        public const string ERR_1205 = "Please select Investor.";
        public const string ERR_1206 = "Please select Bullion Type.";
        /// <summary>
        /// ERR_1207 has the same text as ERR_1308 in the real-estate group.
        /// </summary>
        public const string ERR_1207 = "Purchase date cannot be greater than today's date.";
        public const string ERR_1208 = "Please enter Quantity.";
        public const string ERR_1209 = "Please enter Bullion value.";

        //real Estate
        public const string ERR_1301 = "Please enter Unit Description.";
        public const string ERR_1302 = "Please select Unit Status";
        /// <summary>
        /// ERR_1303 and ERR_1304 are confirmations that also warn about removing the related
        /// Lease/Sale information.
        /// </summary>
        public const string ERR_1303 = "Are you sure you want to delete this record & related Lease/Sale information ?";
        public const string ERR_1304 = "Are you sure you want to erase Units & related Lease/Sale information ?";
        public const string ERR_1305 = "Please select Asset Type.";
        public const string ERR_1306 = "Please select Property Type.";
        public const string ERR_1307 = "Please enter Property details.";
        public const string ERR_1308 = "Purchase date cannot be greater than today's date.";
        public const string ERR_1309 = "Please enter Units.";
        public const string ERR_1310 = "Please enter asset value.";
        public const string ERR_1311 = "Please select property Status.";
        public const string ERR_1312 = "Please enter Units details.";
        public const string ERR_1313 = "Please enter As On Date.";
        public const string ERR_1314 = "As On Date cannot be greater than today's date.";
        public const string ERR_1315 = "Please enter Parchased Units.";
        public const string ERR_1316 = "Please enter Unit Description.";
        public const string ERR_1317 = "Please select Unit Status";
        /// <summary>
        /// ERR_1318 and ERR_1329 differ from ERR_1201 and ERR_1412 only by the missing closing
        /// period.
        /// </summary>
        public const string ERR_1318 = "Enter valid date";
        public const string ERR_1319 = "Purchase payment date cannot be greater than today's date.";
        public const string ERR_1320 = "Enter Purchase amount.";
        public const string ERR_1321 = "Please buyer's info.";
        public const string ERR_1322 = "Sale's date cannot be greater than today's date.";
        public const string ERR_1323 = "Sale's date cannot be less than Purchase date.";
        public const string ERR_1324 = "Units cannot be greater than Purchased units";
        public const string ERR_1325 = "Please enter Cost Of Property.";
        public const string ERR_1326 = "Please enter Tenant details.";
        public const string ERR_1327 = "Please enter valid lease dates";
        public const string ERR_1328 = "Please enter Rent amount.";
        public const string ERR_1329 = "Enter valid date";
        public const string ERR_1330 = "Sales payment date cannot be greater than today's date.";
        public const string ERR_1331 = "Sales payment date cannot be less than Purchase date.";
        public const string ERR_1332 = "Enter Purchase amount.";

        //Investments
        public const string ERR_1401 = "You cannot withdraw more than BALANCE, continue?";
        public const string ERR_1402 = "No balance available for withdrawal, continue?";
        public const string ERR_1403 = "Withdrawal date is before maturity date, continue?";
        public const string ERR_1404 = "Enter valid deposit date.";
        public const string ERR_1405 = "Select payment mode.";
        public const string ERR_1406 = "Enter amount deposited.";
        public const string ERR_1407 = "Enter valid withdrawal date.";
        /// <summary>
        /// ERR_1408 rejects a withdrawal on the investment date itself, not only one before it.
        /// </summary>
        public const string ERR_1408 = "Withdrawal date cannot be before or same as investment date.";
        public const string ERR_1409 = "Select withdrawal Type.";
        public const string ERR_1410 = "Enter amount withdrawan.";
        public const string ERR_1411 = "Select valid Investment Scheme.";
        public const string ERR_1412 = "Enter valid date.";
        public const string ERR_1413 = "Enter valid Amount.";
        public const string ERR_1414 = "Select valid Installment Frequency.";
        public const string ERR_1415 = "Enter valid Term.";
        public const string ERR_1416 = "Select valid Term.";
        public const string ERR_1417 = "Enter valid Maturity Amount.";
        public const string ERR_1418 = "Enter paid upto date.";
       
        //Insurance
        public const string ERR_1501 = "Enter valid Policy Number.";
        public const string ERR_1502 = "Enter valid Life Assured.";
        public const string ERR_1503 = "Enter valid Insurer.";
        public const string ERR_1504 = "Enter valid Insurance Plan.";
        public const string ERR_1505 = "Enter valid Commencement Date.";
        /// <summary>
        /// ERR_1506 ends with a dash and nothing after it, so the plan effective date is not part
        /// of the text; anything shown there must be appended where the message is used.
        /// </summary>
        public const string ERR_1506 = "Enter valid Commencement Date.\n\nCommencement Date cannot be less than Plan Effective Date -";
        public const string ERR_1507 = "Enter valid Current Status Date.\n\nCurrent Status Date cannot be less than Commencement Date.";
        public const string ERR_1508 = "Enter valid Next Premium Date.\n\nNext Premium Date cannot be less than Commencement Date.";
        public const string ERR_1509 = "Enter valid Next Premium Date.";
        public const string ERR_1510 = "Enter valid Closing Balance Date.\n\nClosing Balance Date cannot be less than Commencement Date.";
        public const string ERR_1511 = "Enter valid Annuity Start Date.\n\nAnnuity Start Date cannot be less than Commencement Date.";
        public const string ERR_1512 = "Enter valid Annuity End Date.\n\nAnnuity End Date cannot be less than Commencement Date.";
        public const string ERR_1513 = "Enter valid Sum Assured.";
        public const string ERR_1514 = "Enter valid Term.";
        public const string ERR_1515 = "Enter valid Premium Term.";
        public const string ERR_1516 = "Enter valid Premium Term.\n\nPremium term cannot be greater than Term.";
        public const string ERR_1517 = "Enter valid Premium.";
        public const string ERR_1518 = "Enter valid Premium.\n\nPremium cannot be greater than Sum Assured.";
        public const string ERR_1519 = "Enter valid Annuity End Date.\n\nAnnuity End Date cannot be less than Annuity Start Date";
        /// <summary>
        /// ERR_1520 to ERR_1527 put '\n' between lines and '\n\n' before the closing question,
        /// which leaves a blank line above the question when displayed.
        /// </summary>
        public const string ERR_1520 = "Cannot proceed with saving.\nD.O.B. of Life Assured is required for this Insurance Plan.\n\nDo you want to save D.O.B. for selected Life Assured Now?";
        /// <summary>
        /// In ERR_1521 to ERR_1526, '###' marks where the limit goes. The constants hold these
        /// marks literally.
        /// </summary>
        public const string ERR_1521 = "Age of Life Assured is less than Minimum Age.\nMinimum Age is ###.\n\nDo you want to continue saving?";
        public const string ERR_1522 = "Age of Life Assured is greater than Maximum Age.\nMaximum Age is ###.\n\nDo you want to continue saving?";
        public const string ERR_1523 = "Sum Assured entered is less than Minimum Sum Assured.\nMinimum Sum Assured is ###.\n\nDo you want to continue saving?";
        public const string ERR_1524 = "Sum Assured entered is greater than Maximum Sum Assured.\nMaximum Sum Assured is ###.\n\nDo you want to continue saving?";
        public const string ERR_1525 = "Policy Term entered is less than Minimum Policy Term.\nMinimum Policy Term is ###.\n\nDo you want to continue saving?";
        public const string ERR_1526 = "Policy Term entered is greater than Maximum Policy Term.\nMaximum Policy Term is ###.\n\nDo you want to continue saving?";
        public const string ERR_1527 = "Term and Premium Term to be same for selected Plan.\n\nDo you want to continue saving?";

        /// <summary>
        /// ERR_1528 asks before a calculation that replaces all existing Cash Flow records.
        /// </summary>
        public const string ERR_1528 = "Auto Calculate process will replace all existing Cash Flow Records.\n\nDo you want to continue?";

        public const string ERR_1529 = "No results evaluated after performing calculation.";
        public const string ERR_1530 = "Enter valid Sum.";
        public const string ERR_1531 = "Premium cannot be greater than Sum.";
        public const string ERR_1532 = "Premium Term cannot be greater than Term.   ";
        /// <summary>
        /// ERR_1533 and ERR_1534 are warnings phrased as questions. ERR_1531 and ERR_1532 state
        /// limits of the same kind as plain errors.
        /// </summary>
        public const string ERR_1533 = "One or more Riders Sum entered is greater than Sum Assured.\n\nDo you want to continue?";
        public const string ERR_1534 = "One or more Riders Term entered is greater than Policy Term.\n\nDo you want to continue?";
        public const string ERR_1535 = "Enter valid Closing Balance Date.";
        public const string ERR_1536 = "Enter valid Fund Balance Details.";
        public const string ERR_1537 = "Cash Inflow date cannot be less than commencement date.";
        public const string ERR_1538 = "Enter Cash Inflow amount.";
        public const string ERR_1539 = "Please select Cash Inflow type.";

        //PPF
        public const string ERR_1601 = "No records found for interest calculation.";
        /// <summary>
        /// ERR_1602 uses a single '\n', so no blank line separates the notice from the question.
        /// </summary>
        public const string ERR_1602 = "PPF account Investor already present.\nDo you want to add another account.";
        public const string ERR_1603 = "The transactions before this date may get deleted and\ninterest calculated may get wrong.\nDo you want to proceed?";
        public const string ERR_1604 = "Enter valid deposit date.";
        public const string ERR_1605 = "You can not deposit before Opening balance date.";
        public const string ERR_1606 = "Enter amount deposited.";
        public const string ERR_1607 = "Enter valid withdrawal date.";
        public const string ERR_1608 = "You can not withdraw before Opening balance date.";
        public const string ERR_1609 = "Enter amount withdrawa.";
        /// <summary>
        /// ERR_1610 uses the same '###' marker as the insurance limits, here standing for an
        /// amount.
        /// </summary>
        public const string ERR_1610 = "You cannot withdraw more than ###, continue?";
        public const string ERR_1611 = "Enter valid Account No.";

        public const string ERR_1612 = "";

        //Maturity
        public const string ERR_1701 = "Cannot proceed with saving.\nPremium Mode for the selected Policy is Single.\n\nSingle Premium has already been posted.";
        public const string ERR_1702 = "Enter valid Life Assured.";
        public const string ERR_1703 = "Enter valid Transaction Type.";
        public const string ERR_1704 = "Enter valid Due Date From.";
        public const string ERR_1705 = "Enter valid Due Date To.";
        public const string ERR_1706 = "Enter valid Due Date To.\n\nDue Date To cannot be less than Due Date From.";
        public const string ERR_1707 = "Enter valid Policy No.";
        /// <summary>
        /// ERR_1708 ends with the literal word DATE where the premium end date belongs; the
        /// constant does not contain the date itself.
        /// </summary>
        public const string ERR_1708 = "Cannot proceed with saving.\nDue Date To cannot be greater than Premium End Date.\nPremium End Date is DATE";
        public const string ERR_1709 = "Enter valid No. Of Premiums.";
        public const string ERR_1710 = "Enter valid Date.\n\nDate of Payment cannot be greater than Due Date To.";
        public const string ERR_1711 = "Enter valid Total Amount.";
        public const string ERR_1712 = "Please enter valid due date.";
        /// <summary>
        /// ERR_1712 and ERR_1713 are identical texts under two numbers.
        /// </summary>
        public const string ERR_1713 = "Please enter valid due date.";


        //Vault
        public const string ERR_1801 = "Please write a subject.";
        public const string ERR_1802 = "Please select a document.";

        //Other Assets
        public const string ERR_1901 = "Please select Asset Type.";
        public const string ERR_1902 = "Please select Asset Class.";
        public const string ERR_1903 = "Please enter asset value.";

	}
}
