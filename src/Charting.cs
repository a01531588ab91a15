/*
 * Row shape for volume-by-merchant charts: the total amount, fees and transaction count for each
 * merchant; Charting itself holds nothing.
 */
using System;
using GarlaTix.Shared.Models;

namespace QuadeRio.Shared
{
    public class Charting
    {
        public Charting()
        { 
        }



    }

    public class Chart_VolumeByMerchant
    {
        public String Merchant { get; set; }
        public double TotalAmount { get; set; }
        public double Fees { get; set; }
        public double TransactionCount { get; set; }

    }

}
