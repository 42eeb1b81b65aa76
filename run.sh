#!/bin/sh
# Starts the program: the AD stand-in (stubs/ad, 127.0.0.1:3899) unless it already runs, then ADAccountManager.exe
# under Mono, inside xvfb-run where there is no display. Builds the program first if it is not built yet.
cd "$(dirname "$0")" || exit 1
EXE=ADAccountManager/bin/Debug/net48/ADAccountManager.exe
[ -f "$EXE" ] || dotnet build ADAccountManager/ADAccountManager.csproj -nologo -v q || exit 1
stubs/ad/start.sh || exit 1
# The PowerShell stand-in runs AD cmdlets as "the logged-on user": the stand-in's administrator unless set.
export PS_LOGON_USER="${PS_LOGON_USER:-CN=Administrator,CN=Users,DC=adm,DC=local}" PS_LOGON_PASSWORD="${PS_LOGON_PASSWORD:-Passw0rd!}"
[ -n "$DISPLAY" ] && exec mono "$EXE"
exec xvfb-run -a -s "-screen 0 1600x1000x24 -br" mono "$EXE"
