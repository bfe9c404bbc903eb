/*
 * An empty ReportClass subclass that adds no members of its own.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace KETOAN
{
    public class CrystalReport1 : ReportClass
    {
    }
}
