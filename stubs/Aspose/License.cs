// Stand-in for the licence classes of the Aspose PDF, Slides and Words libraries, which need a
// paid licence key. Only the members that HomeInfo.Set() calls; SetLicense always refuses.
using System;

namespace Aspose.Pdf
{
    public class License
    {
        public void SetLicense(string licenseName)
        {
            throw new InvalidOperationException("No licence: " + licenseName);
        }
    }
}

namespace Aspose.Slides
{
    public class License : Aspose.Pdf.License
    {
    }
}

namespace Aspose.Words
{
    public class License : Aspose.Pdf.License
    {
    }
}
