/*
 * Reads three worksheets from a spreadsheet file in the site root through the ACE OLE DB provider.
 * It keeps the first two columns of each row as string pairs and passes them to the view in an
 * IndexModel. One connection stays open across all three reads.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace tormelor.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            var model = new IndexModel();
            OleDbConnection Econ;

            // HDR=YES makes the provider treat each sheet's first row as column names, so header
            // cells never appear among the returned rows.
            Econ = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Server.MapPath("~/FiyatListesi.xlsx") + "; Extended Properties='Excel 12.0 xml;HDR=YES;'");
            Econ.Open();

            try
            {
                //Read Data from the three sheets.  
                OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM [SicakIcecekler$]", Econ);
                OleDbDataAdapter adapter1 = new OleDbDataAdapter("SELECT * FROM [SogukIcecekler$]", Econ);
                OleDbDataAdapter adapter2 = new OleDbDataAdapter("SELECT * FROM [DigerUrunler$]", Econ);

                DataTable SicakIcecekler = new DataTable();
                DataTable SogukIcecekler = new DataTable();
                DataTable DigerUrunler = new DataTable();

                adapter.Fill(SicakIcecekler);
                adapter1.Fill(SogukIcecekler);
                adapter2.Fill(DigerUrunler);

                List<String[]> SicakIcecekList = new List<string[]>();
                List<String[]> SogukIcecekList = new List<string[]>();
                List<String[]> DigerUrunlerList = new List<string[]>();

                // Only columns 0 and 1 are kept. A sheet with fewer than two columns throws here
                // and ends in the catch below.
                foreach (DataRow row in SicakIcecekler.Rows)
                    SicakIcecekList.Add(new string[] { row[0].ToString(), row[1].ToString() });

                foreach (DataRow row in SogukIcecekler.Rows)
                    SogukIcecekList.Add(new string[] { row[0].ToString(), row[1].ToString() });

                foreach (DataRow row in DigerUrunler.Rows)
                    DigerUrunlerList.Add(new string[] { row[0].ToString(), row[1].ToString() });

                // The model is set only after all three sheets are read, so any failure above
                // leaves all three properties null when the view renders.
                model.SicakIcecekler = SicakIcecekList;
                model.SogukIcecekler = SogukIcecekList;
                model.DigerUrunler = DigerUrunlerList;
            }
            catch (Exception)
            {
            }
            Econ.Close();

            return View(model);
        }
    }
}
