// Stand-in for the native printing engine: a box viewer's preview settings, a small ticket store.
// It keeps what was set and answers PASSED, NO_CHANGE for the value it already holds,
// VALUE_INVALID for a value out of range or an empty output profile.
using System;
using System.Runtime.InteropServices;
using IXVEVO.Native;

namespace JobTicket
{
    public unsafe struct IPreviewSettings
    {
        private IntPtr state;

        private class Values
        {
            public ITicketSettings.RenderMode.type? RenderMode;

            public string OutputColorSpace;
        }

        private Values S => (Values)GCHandle.FromIntPtr(state).Target;

        internal static IPreviewSettings* Create()
        {
            return NativeObject.Create<IPreviewSettings>(new Values());
        }

        public ITicketSettings.SetResult.type SetRenderMode(ITicketSettings.RenderMode.type renderMode)
        {
            if (!Enum.IsDefined(typeof(ITicketSettings.RenderMode.type), renderMode))
            {
                return ITicketSettings.SetResult.type.VALUE_INVALID;
            }
            if (S.RenderMode == renderMode)
            {
                return ITicketSettings.SetResult.type.NO_CHANGE;
            }
            S.RenderMode = renderMode;
            return ITicketSettings.SetResult.type.PASSED;
        }

        /// <summary>COLOR while none was set.</summary>
        public ITicketSettings.RenderMode.type GetRenderMode()
        {
            return S.RenderMode ?? ITicketSettings.RenderMode.type.COLOR;
        }

        public bool IsRenderModeDefined()
        {
            return S.RenderMode.HasValue;
        }

        public ITicketSettings.SetResult.type SetOutputColorSpace(string outputProfile)
        {
            if (string.IsNullOrEmpty(outputProfile))
            {
                return ITicketSettings.SetResult.type.VALUE_INVALID;
            }
            if (S.OutputColorSpace == outputProfile)
            {
                return ITicketSettings.SetResult.type.NO_CHANGE;
            }
            S.OutputColorSpace = outputProfile;
            return ITicketSettings.SetResult.type.PASSED;
        }

        /// <summary>Empty while none was set.</summary>
        public string GetOutputColorSpace()
        {
            return S.OutputColorSpace ?? "";
        }

        public bool IsOutputColorSpaceDefined()
        {
            return S.OutputColorSpace != null;
        }

        internal void CopyFrom(IPreviewSettings* other)
        {
            Values from = NativeObject.State<Values>(other);
            S.RenderMode = from.RenderMode;
            S.OutputColorSpace = from.OutputColorSpace;
        }
    }
}
