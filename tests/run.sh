#!/bin/bash
# Builds the solution and runs every test under Xvfb and Mono, from a temporary copy of the test
# output so that settings.xml, My Catalog and the WMP stand-in's library are made there.
set -o pipefail
cd "$(dirname "$0")/.." || exit 2
dotnet build MusicPlayer.slnx -nologo -v q || exit 1
OUT=$PWD/tests/MusicPlayer.Tests/bin/Debug/net48
runtests() {
  T=$(mktemp -d /tmp/musicplayer-tests-XXXX)
  cp -r "$OUT/." "$T"
  cd "$T" || exit 2
  # timeout: after a native crash, Mono's crash dumper can hang instead of ending the process.
  MONO_IOMAP=all WMP_STUB_LIBRARY="$T/wmplibrary.xml" xvfb-run -a -s "-screen 0 1280x1024x24" \
    timeout -k 10 1200 mono xunit.console.exe MusicPlayer.Tests.dll -parallel none -noshadow "$@" | tee run.log
}
runtests "$@"
rc=$?
# 124 and above: the run was killed or Mono crashed in native code (libgdiplus), with no test result.
if [ $rc -ge 124 ]; then
  echo "Mono ended with $rc before the tests finished; running them once more"
  runtests "$@"
  rc=$?
fi
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' run.log | tail -1 |
  while read t e f s; do echo "$((t - e - f - s)) passed, $((e + f)) failed, $s skipped"; done
exit $rc
