# Stand-in for step 22 of the product's Perl site builder: the header of the pages (inc/header.inc) from
# the header area (DT_LAYOUT_HEADER: text, or free HTML when SET_MODE is 1) and the main image
# (DT_LAYOUT_MAIN).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

my ($h) = rows("SELECT SET_MODE, HEADER_TEXT, FREE_SET_CONTENT FROM DT_LAYOUT_HEADER WHERE SITE_ID = \@site");
my ($m) = rows("SELECT SET_MODE, IMAGE_SETTING, FREE_SET_CONTENT FROM DT_LAYOUT_MAIN WHERE SITE_ID = \@site");
my $text = '<div id="header">' . (!$h ? '' : $h->[0] eq '1' ? $h->[2] : '<h1>' . html($h->[1]) . '</h1>') . "</div>\n";
$text .= '<div id="mainimage">' . ($m->[0] eq '1' ? $m->[2] : '<img src="' . html($m->[1]) . '" alt="">') . "</div>\n"
    if $m && ($m->[1] ne '' || $m->[0] eq '1');
write_file('inc/header.inc', $text);
dump_tables(qw(DT_LAYOUT_HEADER DT_LAYOUT_MAIN));
