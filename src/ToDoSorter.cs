/*
 * Compares ListView items for sorting, with the mode fixed at construction. Mode 1 orders by
 * integer Tag, highest first. Mode 2 puts checked items first, then orders by Tag. Any other mode
 * orders by item text.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace CalbeNo
{
  
  class ToDoSorter : IComparer
  {
    private int sortBy;
    
    public ToDoSorter(int by)
    {
      sortBy = by; 
    }

    public int Compare(object x, object y)
    {
      ListViewItem itemx = (ListViewItem)x;
      ListViewItem itemy = (ListViewItem)y;

      switch(sortBy)
      {  
        case 1: 
          // Tag must hold a boxed int or the cast throws. With Tags 3 and 5, this returns 5 - 3 =
          // 2, so the Tag 5 item sorts first.
          return (int)itemy.Tag - (int)itemx.Tag;

        case 2:
          // An item not in a list has Index -1 and counts as equal to anything.
          if (itemx.Index < 0 || itemy.Index < 0) return 0;
          
          if (itemx.Checked && !itemy.Checked) return -1;
          if (!itemx.Checked && itemy.Checked) return 1;
          if (itemx.Checked == itemy.Checked)
            return (int)itemy.Tag - (int)itemx.Tag;
          else return 0;

        default:          
          return string.Compare(itemx.Text, itemy.Text);
      
  }
     }

    }
  }
