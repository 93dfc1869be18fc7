/*
 * Draws a desktop calendar tile showing the current month, day number, weekday and year over an
 * embedded background image, and opens an encyclopedia page for today's date on a left click.
 * OnLoad loads the image, paints once, then schedules RepaintBase every minute so the date rolls
 * over. RepaintBase takes month and weekday names from the Language table and falls back to the
 * culture-based MonthName and WeekdayName helpers. Clicks run ExecuteAsync on a separate thread.
 * Dispose releases the image, after which RepaintBase returns without drawing.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

using Krento.Toys;
using Calmetro.Sage;


namespace DateDisplay {
    public class DateDisplayToy: ToyBase {

        private Image background;
        /// <summary>
        /// Fixed English names indexed 0 to 11, used only to build the article name, so the page
        /// title stays English whatever the current culture.
        /// </summary>
        private string[]  month = {"January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December"};
        private string wikiName;
        public DateDisplayToy(string currentFolder) : base(currentFolder) {
            Width = 125;
            Height = 142;
        }
        
        protected override void OnLoad(EventArgs e) {            
            // The image is loaded before the first paint because RepaintBase draws nothing while
            // background is null.
            background = ResourceLoader.Load("calendar.png");
            base.OnLoad(e);
            RepaintBase();
            SetInterval(RepaintBase, 60000); // 1 min
        }


        internal static DateTimeFormatInfo GetDateTimeFormatInfo() {
            return  Thread.CurrentThread.CurrentCulture.DateTimeFormat; 
        }

        private void ExecuteAsync() {
           
                    DateTime today = DateTime.Today;
                    // For example, on 5 March, Month 3 selects index 2, giving the article name
                    // "March_5"; the invariant culture keeps the day in plain digits.
                    wikiName = "http://en.wikipedia.org/wiki/"+ month[today.Month-1]+"_"+ today.Day.ToString(CultureInfo.InvariantCulture); 
                
                    try {
                        // Failures to open the address are swallowed, so a click never throws out
                        // of the worker thread.
                        FileExecutor.Execute(wikiName, null);
                    } catch  {
                        //IGNORE ERRORS
                    }
        }


        protected override void OnMouseClick(MouseEventArgs e) {
            if(e.Button==MouseButtons.Left) { 
                // The launch runs off the UI thread, so the tile's click handling does not wait on
                // FileExecutor.Execute.
                Thread thread=new Thread(ExecuteAsync);
                thread.Start();
                Thread.Sleep(0);
            }
            base.OnMouseClick(e);
        }

        // Emulate Visual Basic's MonthName function except for
        // translation of names to other cultures
        public static string MonthName(int Month, bool Abbreviate)
        {
            // Validate arguments
            if(Month < 1 || Month > 13)
            {
                // Month 13 passes this check because DateTimeFormatInfo defines a thirteenth
                // month, which is empty in twelve-month calendars and so comes back as an empty
                // string.
                return string.Empty;
            }
            string monthName;
            if(Abbreviate) {
                monthName = GetDateTimeFormatInfo().GetAbbreviatedMonthName(Month);
            } else {
                monthName = GetDateTimeFormatInfo().GetMonthName(Month);
            }
               
            
            if(monthName.Length==0)
                    return string.Empty;
            return monthName;               
        }

        internal static CultureInfo GetCultureInfo() { 
            return Thread.CurrentThread.CurrentCulture;
        }
        
        // Emulate Visual Basic's WeekdayName function except for translation
        // of names to other cultures
        public static string WeekdayName(int Weekday, bool Abbreviate, FirstDayOfWeek FirstDayOfWeekValue)
        {
            // Validate arguments
            if(Weekday < 1 || Weekday > 7)
            {
                return string.Empty;
            }
            // The enum runs from System (0) to Saturday (7), so this rejects any value cast from
            // outside that range.
            if(FirstDayOfWeekValue < 0 || (int)FirstDayOfWeekValue > 7)
            {
                return string.Empty;
            }
            string weekDayName;
            DateTimeFormatInfo thisFormatInfo =
                (DateTimeFormatInfo)GetCultureInfo().GetFormat(typeof(DateTimeFormatInfo));

            // Normalize the Day of week value based on Day of week value then
            // call the .Net string translation function

            if(FirstDayOfWeekValue == FirstDayOfWeek.System)
                    FirstDayOfWeekValue = (FirstDayOfWeek)((int)thisFormatInfo.FirstDayOfWeek+1);

            try {
            if(Abbreviate) {
                    // Weekday is 1-based from the chosen first day: Weekday 1 with Monday (2)
                    // gives (1+2-2)%7 = 1, DayOfWeek.Monday; Weekday 7 with Sunday (1) gives 6,
                    // Saturday.
                    weekDayName = thisFormatInfo.GetAbbreviatedDayName(
                     (DayOfWeek)((Weekday + (int)FirstDayOfWeekValue - 2) % 7));
            }   else {
                weekDayName = thisFormatInfo.GetDayName(
                          (DayOfWeek)((Weekday + (int)FirstDayOfWeekValue - 2) % 7));
            }
            } catch(Exception) { 
                return string.Empty;
            }
            if(weekDayName.Length == 0) 
                return string.Empty;
            return weekDayName;

        }

        internal void RepaintBase() {
            DateTime today = DateTime.Today;
            // Language keys run M0 to M11 and D0 to D6, matching zero-based month and DayOfWeek;
            // the culture names are the fallback.
            string monthName= Language.GetString("M"+(today.Month-1).ToString(CultureInfo.InvariantCulture), MonthName(today.Month,false));
            // Sunday is the first day here, so Wednesday (3) becomes Weekday 4 and maps back to
            // (4+1-2)%7 = 3.
            string dow= Language.GetString("D"+((int)today.DayOfWeek).ToString(CultureInfo.InvariantCulture), WeekdayName((int)today.DayOfWeek+1,false,FirstDayOfWeek.Sunday));
            if(background==null)
                return;
            Clear();
            if(background!=null ) {
                // Text rows sit at y 30, 48, 101 and 118, each centered horizontally across the
                // tile's full Width.
                Canvas.DrawImage(background,0,0);
                Canvas.TextRenderingHint=TextRenderingHint.ClearTypeGridFit;
                using(Font f= new Font("Helvetica",11,FontStyle.Bold))
                using(StringFormat format=new StringFormat()) {
                    format.Alignment=StringAlignment.Center;
                    Canvas.DrawString(monthName,f,Brushes.White,
                        new RectangleF(0,1*30,Width,Height),format);
                }

                using(Font df= new Font("Arial",40,FontStyle.Bold))
                using(StringFormat format=new StringFormat()) {
                    format.Alignment=StringAlignment.Center;
                    Canvas.DrawString(today.Day.ToString(CultureInfo.InvariantCulture),df,Brushes.Black,
                        new RectangleF(0,1*30+18,Width,Height),format);
                }

                using(Font f= new Font("Arial",10,FontStyle.Bold))
                using(StringFormat format=new StringFormat()) {
                    format.Alignment=StringAlignment.Center;
                    Canvas.DrawString(dow,f,Brushes.Black,
                        new RectangleF(0,1*30+71,Width,Height),format);
                }


                using(Font f= new Font("Helvetica",12,FontStyle.Regular))
                using(StringFormat format=new StringFormat()) {
                    format.Alignment=StringAlignment.Center; 
                    Canvas.DrawString(today.Year.ToString(CultureInfo.InvariantCulture),f,Brushes.Black,
                        new RectangleF(0,1*30+88,Width,Height),format);
                }
                    
                
            }
            // The tile is refreshed only after all four strings are drawn.
            Update(true);
        }    
        
        protected override void Dispose(bool disposing)  {            
            if(background != null) {
                    background.Dispose();
                    // Clearing the field makes later timer calls to RepaintBase return early
                    // instead of drawing a disposed image.
                    background = null;
            }
            
            base.Dispose(disposing);
        }

     
    }


    /// <summary>
    /// Values are offset by one from DayOfWeek, with 0 reserved for the culture's own first day,
    /// which WeekdayName relies on.
    /// </summary>
    public enum FirstDayOfWeek
    {
        System,
        Sunday,
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday
    }

}
