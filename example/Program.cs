/*
 * Shows XSSHtmlEncode on one markup string under each return way and as an extension, plus
 * XSSHtmlEncode_DT.
 */
using System;
using System.Data;
using InformationSecurityDefense;

string input = "<b>Hello</b><script>alert('xss')</script>";
Console.WriteLine("Fragment (0): " + Defense_XSS.XSSHtmlEncode(input));
Console.WriteLine("Document (1): " + Defense_XSS.XSSHtmlEncode(input, 1));
Console.WriteLine("Encoded  (2): " + Defense_XSS.XSSHtmlEncode(input, 2));
Console.WriteLine("Raw     (99): " + Defense_XSS.XSSHtmlEncode(input, 99));
Console.WriteLine("Extension (0): " + input.XSSHtmlEncodeV1(0));
DataTable table = new DataTable();
// DataTable has no == overload, so this is a reference check that prints True only when the same
// instance comes back.
Console.WriteLine("DataTable back as it is: " + (Defense_XSS.XSSHtmlEncode_DT(table) == table));
