using System;
using System.Diagnostics;
using Krug.Tools.Scripting;
using ScriptsTools;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Core;
using System.Windows.Forms;
using Krug.ObjectModel;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.History;
using Krug.ObjectModel.Reports;
using Krug.Reporting.Core;
using Krug.ObjectModel.License;
using System.Management;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Servicing;
using Krug.Tools.Converters;
using System.Windows.Automation.Text;

namespace Krug9bf53b69c3764901a640d87036e6e73d {
		public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
		private Krug.GraphicEngine.Primitives.StrightLine Client;
		private ScriptModule Module;
		private Krug.GraphicEngine.Primitives.StrightLine _primitive;
        public void _KrugScriptLoad(ScriptModule module){
		    Module = module;
		    Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;
		    _primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
		public void _Stop(){
			_StopUserCode();
		    _primitive = null;
		}
		
	private void _StartUserCode() {
		try {
		}
		catch (Exception e) {
			Log.System.TraceData(TraceEventType.Warning, 0, e);
		}
	}
	private void _StopUserCode() {
		try {
		}
		catch (Exception e) {
			Log.System.TraceData(TraceEventType.Warning, 0, e);
		}
	}
	}
	}
