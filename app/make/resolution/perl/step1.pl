# Stand-in for the resolution step of the product's Perl site builder (B0201 runs it after a download):
#   perl step1.pl <database file> <site id> <site folder> <downloaded www folder>
# It puts the site's rows back from the copies the generation steps left in cgi-bin/data/<table>.csv,
# each table in place of the site's current rows (as the site id of this database; empty values as
# NULL), and the downloaded images (img, doc) back into the site's local folder.
use strict;
use warnings;
use FindBin;
use File::Copy qw(copy);
require "$FindBin::Bin/../../uniting/perl/site.pl";
our ($OUT, $SITE_DIR);

my @sql = ('BEGIN');
for my $file (sort glob("'$OUT/cgi-bin/data/DT_*.csv'")) {
    my ($table) = $file =~ m{/(DT_[A-Z0-9_]+)\.csv$} or next;
    my @columns = map { $_->[0] } rows("SELECT name FROM pragma_table_info('$table')");
    next unless @columns;
    $file =~ s/"/""/g;
    push @sql, "CREATE TEMP TABLE R AS SELECT * FROM $table WHERE 0", ".import --csv \"$file\" R",
        'UPDATE R SET ' . join(', ', map { "$_ = NULLIF($_, '')" } @columns) . ', SITE_ID = @site',
        "DELETE FROM $table WHERE SITE_ID = \@site", "INSERT INTO $table SELECT * FROM R", 'DROP TABLE R';
}
sqlite([], @sql, 'COMMIT');
for my $dir (qw(img doc)) {
    next unless -d "$OUT/$dir";
    make_path("$SITE_DIR/local/$dir");
    copy($_, "$SITE_DIR/local/$dir/") or die "$_: $!\n" for grep { -f } glob("'$OUT/$dir/*'");
}
