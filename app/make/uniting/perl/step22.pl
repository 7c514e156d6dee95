# Stand-in for step 22 of the product's Perl site builder: the header of the pages (inc/header.inc) from
# the header area (DT_LAYOUT_HEADER: text with its position and height, image and link, or free HTML when
# SET_MODE is 1) and the main image (inc/mainimage.inc, DT_LAYOUT_MAIN: image and link, or free HTML).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

my ($h) = rows("SELECT SET_MODE, HEADER_TEXT, FREE_SET_CONTENT, TEXT_POSITION, HEADER_HEIGHT, IMAGE_SETTING, LINK_AHEAD, WINDOW_OPR "
    . "FROM DT_LAYOUT_HEADER WHERE SITE_ID = \@site");
my ($m) = rows("SELECT SET_MODE, IMAGE_SETTING, FREE_SET_CONTENT, LINK_AHEAD, WINDOW_OPR FROM DT_LAYOUT_MAIN WHERE SITE_ID = \@site");
my $text = !$h ? '<div id="header">' : $h->[0] eq '1' ? '<div id="header">' . body($h->[2])
    : '<div id="header"' . style('text-align' => align($h->[3]), height => $h->[4] ? "$h->[4]px" : '') . '>'
        . link_to($h->[6], $h->[7], '<h1>' . html($h->[1]) . '</h1>' . image($h->[5]));
write_file('inc/header.inc', "$text</div>\n");
write_file('inc/mainimage.inc', !$m || ($m->[1] eq '' && $m->[0] ne '1') ? ''
    : '<div id="mainimage">' . ($m->[0] eq '1' ? body($m->[2]) : link_to($m->[3], $m->[4], image($m->[1]))) . "</div>\n");
dump_tables(qw(DT_LAYOUT_HEADER DT_LAYOUT_MAIN));
