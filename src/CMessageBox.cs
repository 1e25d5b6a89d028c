using System;

namespace Dravevex
{
    public class CMessageBox : CBaseForm
    {
    }
}
