/*
 * Keeps a process-wide list of blocked phone numbers. The list is loaded from a BlockedNumbers.txt
 * file under the application's base directory when the class is first used, and written back after
 * every change. Each add or remove path updates both the caller's ListBox and the shared
 * collection, then calls SaveBlockedList, so the file follows the collection. New numbers go
 * through CheckIsItValid, which also rejects numbers already listed, so these methods never add a
 * duplicate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;


namespace SMS_Library
{
    static public class BlockedListStorage
    {
        /// <summary>
        /// Built on a ListBox that is not kept anywhere, so the collection serves only as an
        /// ordered list of strings.
        /// </summary>
        static public ListBox.ObjectCollection blockedlist;
        static BlockedListStorage()
        {
            blockedlist = new ListBox.ObjectCollection(new ListBox());
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\BlockedNumbers\\BlockedNumbers.txt"))
            {
                String[] arr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\BlockedNumbers\\BlockedNumbers.txt");
                // Each line of the file becomes one entry as it stands, with no validation.
                blockedlist.AddRange(arr);
            }
        }


        /// <summary>
        /// Checks if given number is in blocked list,
        /// </summary>
        /// <param name="MobileNo"></param>
        /// <returns>true if it is in the list,else return false</returns>
        static public bool CheckIsItThere(String MobileNo)
        {
            // This is an exact, case-sensitive string match, so a number stored with spaces or
            // without its leading plus does not match.
            if (blockedlist.Contains(MobileNo))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Adds single phone number to the list. 
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="MobileNo"></param>
        static public Boolean AddInBlockedList(ListBox lst, String MobileNo)
        {
            if (CheckIsItValid(MobileNo))
            {
                lst.Items.Add(MobileNo);
                blockedlist.Add(MobileNo);
                SaveBlockedList();
                return true;
            }
            return false;

        }

        static private Boolean CheckIsItValid(string PhoneNumber)
        {
            // A number is accepted only if it starts with a plus sign, is at least 13 characters
            // long counting that sign, passes the Visual Basic IsNumeric test and is not already
            // blocked. For example, a plus followed by twelve digits (13 characters) passes, while
            // the same digits without the plus fail.
            if ((PhoneNumber != null) && (PhoneNumber != "") && PhoneNumber.Length >= 13 && (!CheckIsItThere(PhoneNumber)) && Microsoft.VisualBasic.Information.IsNumeric(PhoneNumber) && PhoneNumber.StartsWith("+"))
            {
                return true;
            }
            return false;
        }
        static public void AddFileInBlockedList(ListBox lst, String FilePath)
        {

            Boolean ischanged = false;
            if (File.Exists(FilePath))
            {
                String[] arr = File.ReadAllLines(FilePath);
                foreach (String s in arr)
                {
                    // Lines that fail validation are skipped silently. This includes blank lines,
                    // numbers already listed and numbers repeated earlier in the same file.
                    if (CheckIsItValid(s))
                    {
                        lst.Items.Add(s);
                        blockedlist.Add(s);
                        ischanged = true;
                    }
                }
                // The file is rewritten once, after the whole import, and only if at least one
                // number was added.
                if (ischanged)
                {
                    SaveBlockedList();
                }
            }
        }

        static private void RemoveFromBlockedList(String MobileNo)
        {
            SaveBlockedList();
        }

        static public void RemoveNumbersFromListBox(ListBox lst)
        {
            // Walks the selection from the last entry back, so removing an item does not shift the
            // indices of selected items still to be handled.
            for (int i = lst.SelectedIndices.Count - 1; i >= 0; i--)
            {
                blockedlist.Remove(lst.SelectedItems[i].ToString());
                lst.Items.RemoveAt(lst.SelectedIndices[i]);
            }
            SaveBlockedList();
        }

        static public void RemoveAllNumbersFromListBox(ListBox lst)
        {
            blockedlist.Clear();
            lst.Items.Clear();
            SaveBlockedList();

        }
        static private void SaveBlockedList()
        {
            // A fresh setup has no BlockedNumbers folder yet.
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "BlockedNumbers");
            // An empty list deletes the file instead of writing an empty one, so the next load
            // finds no file and starts empty.
            if (blockedlist.Count > 0)
            {
                string[] stringlist = new string[blockedlist.Count];
                blockedlist.CopyTo(stringlist, 0);
                File.WriteAllLines(AppDomain.CurrentDomain.BaseDirectory + "BlockedNumbers\\BlockedNumbers.txt", stringlist);
            }
            else
            {
                File.Delete(AppDomain.CurrentDomain.BaseDirectory + "BlockedNumbers\\BlockedNumbers.txt");
            }
        }


        static public ListBox.ObjectCollection GetAllBlockedNumbers()
        {
            // Returns the live shared collection, so changes made through it are not saved to the
            // file.
            return blockedlist;
        }

        /// <summary>
        /// Returns how many source entries were added. The file is rewritten after each accepted
        /// number, not once at the end.
        /// </summary>
        static public int AddInBlockedList(ListBox lstDest, ListBox lstSource)
        {
            Int32 cnt = 0;
            if (lstSource.DataSource == null)
            {
                for (int i = 0; i < lstSource.Items.Count; i++)
                {
                    if (CheckIsItValid(lstSource.Items[i].ToString()))
                    {
                        lstDest.Items.Add(lstSource.Items[i].ToString());
                        blockedlist.Add(lstSource.Items[i].ToString());
                        SaveBlockedList();
                        cnt++;
                    }
                }
            }
            else
            {
                // With data binding, DataSource must be a DataTable, because the cast throws
                // otherwise. Each row's ValueMember column supplies the number.
                DataTable dt = (DataTable)lstSource.DataSource;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (CheckIsItValid(dt.Rows[i][lstSource.ValueMember].ToString()))
                    {
                        lstDest.Items.Add(dt.Rows[i][lstSource.ValueMember].ToString());
                        blockedlist.Add(dt.Rows[i][lstSource.ValueMember].ToString());
                        SaveBlockedList();
                        cnt++;
                    }
                }
            }
            return cnt;
        }
    }
}
