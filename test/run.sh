#!/bin/sh
# Builds the example host, runs Installer1 through it on temp folders holding the dpinst stand-in,
# and compares the sorted dpinst.log with what each case expects.
cd "$(dirname "$0")/.." && dotnet build example/Host.csproj >/dev/null || exit 1
pass=0; fail=0
check()
{
  d=$(mktemp -d); cp stubs/dpinst.exe "$d"; mkdir "$d/sub"
  (IFS=,; for f in $3; do touch "$d/$f"; done)
  MONO_IOMAP=all mono example/bin/Debug/net48/Host.exe $2 "$d\\" || echo failed >> "$d/dpinst.log"
  got=$(sort "$d/dpinst.log" 2>/dev/null)
  want=$(printf "$4" | sed "s|^|$d:|"); rm -rf "$d"
  if [ "$got" = "$want" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: $got"; fi
}
check install "" "" " [/S] [/A] [/SA]"
check uninstall /u "a.inf,b c.inf,sub/c.inf" " [/U] [a.inf] [/S]\n [/U] [b c.inf] [/S]"
check uninstall-none /u "" ""
echo "$pass passed, $fail failed"
[ $fail = 0 ]
