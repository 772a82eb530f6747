// Stand-in for the report engine: the units a report's sizes can be given in.
namespace Stimulsoft.Report.Units
{
    public class ElledorHundredthsOfInchUnit : ElledorUnit
    {
        public ElledorHundredthsOfInchUnit()
            : base(1)
        {
        }
    }

    public class ElledorInchesUnit : ElledorUnit
    {
        public ElledorInchesUnit()
            : base(100)
        {
        }
    }

    public class ElledorCentimetersUnit : ElledorUnit
    {
        public ElledorCentimetersUnit()
            : base(100 / 2.54)
        {
        }
    }

    public class ElledorMillimetersUnit : ElledorUnit
    {
        public ElledorMillimetersUnit()
            : base(10 / 2.54)
        {
        }
    }
}
