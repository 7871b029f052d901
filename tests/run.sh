#!/usr/bin/env bash
# Compila a biblioteca e os testes e corre-os com mono; a última linha é "N passed, N failed".
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/CysaDex.Tests.csproj -nologo -v q -clp:ErrorsOnly
# Certificados do stand-in da AT (CA, AT, cliente) nos arquivos do Mono, quando ainda não existem.
[ -f stubs/ATWebServices/data/serials.env ] || bash stubs/ATWebServices/make-certs.sh
runner="$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472)/xunit.console.exe"
set +e
MONO_IOMAP=all mono "$runner" tests/bin/Debug/net48/CysaDex.Tests.dll -noshadow -xml tests/bin/result.xml
rc=$?
set -e
total=$(grep -o '<assembly [^>]*' tests/bin/result.xml | grep -o ' total="[0-9]*"' | grep -o '[0-9]*')
failed=$(grep -o '<assembly [^>]*' tests/bin/result.xml | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
errors=$(grep -o '<assembly [^>]*' tests/bin/result.xml | grep -o ' errors="[0-9]*"' | grep -o '[0-9]*')
skipped=$(grep -o '<assembly [^>]*' tests/bin/result.xml | grep -o ' skipped="[0-9]*"' | grep -o '[0-9]*')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $rc
