/*
 * Orders pipeWrapper objects by ps.code, ignoring case, wherever a non-generic IComparer is
 * needed.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace LanriDor
{
    public class pipeWrapperComparerByCode : IComparer
    {
        int IComparer.Compare(Object x, Object y)
        {
            // An argument that is not a pipeWrapper makes the cast throw.
            pipeWrapper pw1 = (pipeWrapper)x;
            pipeWrapper pw2 = (pipeWrapper)y;

            return new CaseInsensitiveComparer().Compare(pw1.ps.code, pw2.ps.code);
        }
    }
}
