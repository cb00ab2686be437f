#!/usr/bin/env bash
# Builds CP Reader, starts the services it talks to (services.sh) and runs it with Mono, under
# Xvfb where no $DISPLAY is set.
set -e
cd "$(dirname "$0")"
dotnet build src/CPReader.csproj -nologo -v q
bash services.sh
data="/usr/share/Elrofen Lake/CP Reader"
if [ ! -f "$data/settings.ini" ]; then
  mkdir -p "$data"
  printf '[MySQL]\nServer=127.0.0.1\nUserid=dbuser\nPassword=feedpass\n[FTP]\nURL=127.0.0.1\nUserid=ftpuser\nPassword=ftppass\n[Flow]\nURL=localhost/chameleon\n' > "$data/settings.ini"
fi
export MONO_IOMAP=all PATH="$PWD/stubs:$PATH"
if [ -n "$DISPLAY" ]; then
  exec mono src/bin/Debug/net48/CPReader.exe
fi
exec xvfb-run -a -s "-screen 0 1024x768x24" mono src/bin/Debug/net48/CPReader.exe
